// Stand-in for the IDE's SDT and web panel objects, as the KB stand-in reads them from its file: an
// SDT's id and item key; a web panel's form tags with their properties, its events source and its
// variables. Saving a web panel writes these back into the file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common;
using Jalnora.Genexus.Common.CustomTypes;
using Jalnora.Genexus.Common.Parts;
using Jalnora.Genexus.Common.Parts.WebForm;
using Jalnora.Genexus.Common.Types;
using Newtonsoft.Json.Linq;

namespace Jalnora.Genexus.Common
{
	public enum KBDataType { Numeric, Character, Boolean, Date, Structure }
}

namespace Jalnora.Genexus.Common.Types
{
	public enum AttributeBasicType { Numeric, Character, StructuredType }
}

namespace Jalnora.Genexus.Common.CustomTypes
{
	public class AttCustomType
	{
		public AttCustomType(string guid, short basicType)
		{
			Guid = guid;
		}

		public string Guid { get; private set; }
	}
}

namespace Jalnora.Genexus.Common.Objects
{
	[Guid("447527b5-9210-4523-898b-5dccb17be60a")]
	public class SDT : KBObject
	{
		/// <summary>The type of an SDT's item entity.</summary>
		public static readonly Guid ItemType = new Guid("b5e38b4f-1a0b-4b2e-9c8d-1e3f5a7c9d20");

		internal SDT(KBModel model, JObject json) : base(model, json)
		{
			SDTStructure = new SDTStructurePart(new EntityKey(ItemType, (int)json["itemId"]));
		}

		public int Id { get { return Key.Id; } }
		public SDTStructurePart SDTStructure { get; private set; }
	}

	public class SDTStructurePart
	{
		public SDTStructurePart(EntityKey itemKey)
		{
			Root = new SDTLevel(itemKey);
		}

		public SDTLevel Root { get; private set; }
	}

	public class SDTLevel
	{
		public SDTLevel(EntityKey itemKey)
		{
			ItemEntity = new Entity(itemKey);
		}

		public Entity ItemEntity { get; private set; }
	}

	[Guid("d9f3b5e7-1c4a-4b8e-b2d6-5a7c9e1f3b48")]
	public class WebPanel : KBObject
	{
		internal WebPanel(KBModel model, JObject json) : base(model, json)
		{
			WebForm = new WebFormPart(this, json["form"]);
			Events = new EventsPart { Source = (string)json["events"] ?? "" };
			Variables = new VariablesPart(json["variables"]);
		}

		public WebFormPart WebForm { get; private set; }
		public EventsPart Events { get; private set; }
		public VariablesPart Variables { get; private set; }

		protected override void Store()
		{
			json["form"] = new JArray(WebForm.Tags.Select(tag => tag.ToJson()));
			json["events"] = Events.Source;
			json["variables"] = new JArray(Variables.Variables.Select(variable => variable.ToJson()));
		}
	}
}

namespace Jalnora.Genexus.Common.Parts
{
	public class SourcePart : Entity
	{
		public string Source { get; set; }
	}

	public class EventsPart : SourcePart { }

	public class VariablesPart : Entity
	{
		public VariablesPart(JToken variables)
		{
			Variables = (variables ?? new JArray()).Children<JObject>().Select(json => new Variable(json)).ToList();
		}

		public List<Variable> Variables { get; private set; }
	}

	public class Variable : PropertiesObject
	{
		public Variable(JObject json)
		{
			Name = (string)json["name"];
			Type = (KBDataType)Enum.Parse(typeof(KBDataType), (string)json["type"]);
			if (json["customType"] != null)
				SetPropertyValue("ATTCUSTOMTYPE", new AttCustomType((string)json["customType"], (short)AttributeBasicType.StructuredType));
		}

		public string Name { get; private set; }
		public KBDataType Type { get; private set; }

		internal JObject ToJson()
		{
			JObject json = new JObject { ["name"] = Name, ["type"] = Type.ToString() };
			AttCustomType customType = GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE");
			if (customType != null)
				json["customType"] = customType.Guid;
			return json;
		}
	}

	public class WebFormPart : Entity
	{
		public WebFormPart(KBObject container, JToken tags)
		{
			Tags = (tags ?? new JArray()).Children<JObject>().Select(json => new WebTag(container, json)).ToList();
		}

		public List<WebTag> Tags { get; private set; }
	}
}

namespace Jalnora.Genexus.Common.Parts.WebForm
{
	public enum WebTagType { Text, Attribute, Table, UserControl }

	public interface IWebTag
	{
		WebTagType Type { get; }
		PropertyManager Properties { get; }
		KBObject ContainerObject { get; }
		void GetProperties(IDictionary properties);
		void SetProperties(IDictionary properties);
	}

	public class WebTag : IWebTag
	{
		public WebTag(KBObject container, JObject json)
		{
			ContainerObject = container;
			Type = (WebTagType)Enum.Parse(typeof(WebTagType), (string)json["type"]);
			Properties = new PropertyManager(this);
			foreach (JProperty property in ((JObject)json["properties"] ?? new JObject()).Properties())
				Properties.SetPropertyValue(property.Name, property.Value.ToObject<object>());
		}

		public WebTagType Type { get; private set; }
		public PropertyManager Properties { get; private set; }
		public KBObject ContainerObject { get; private set; }

		public void GetProperties(IDictionary properties)
		{
			foreach (PropertyDescriptor property in Properties.GetProperties())
				properties[property.Name] = property.GetValue(this);
		}

		public void SetProperties(IDictionary properties)
		{
			Properties = new PropertyManager(this);
			foreach (DictionaryEntry property in properties)
				Properties.SetPropertyValue((string)property.Key, property.Value);
		}

		internal JObject ToJson()
		{
			JObject properties = new JObject();
			foreach (PropertyDescriptor property in Properties.GetProperties())
				properties[property.Name] = JToken.FromObject(property.GetValue(this));
			return new JObject { ["type"] = Type.ToString(), ["properties"] = properties };
		}
	}

	public static class WebFormHelper
	{
		public static IEnumerable<IWebTag> EnumerateWebTag(WebFormPart form)
		{
			return form.Tags;
		}
	}
}
