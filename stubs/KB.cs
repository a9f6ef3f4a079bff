// Stand-in for the IDE's knowledge base: a model of objects read from a JSON file (its format is in
// the README): queries, themes, dashboard pattern instances, SDTs, web panels and model properties.
// Saving an object writes it back into that file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.Objects;
using Jalnora.Genexus.Common.Objects.Themes;
using Jalnora.GXplorer.Common.Objects;
using Jalnora.Packages.Patterns.Objects;
using Newtonsoft.Json.Linq;

namespace Jalnora.Common
{
	public enum Mode { Default, Update }
}

namespace Jalnora.Architecture.Common.Objects
{
	public class EntityKey
	{
		public EntityKey(Guid type, int id)
		{
			Type = type;
			Id = id;
		}

		public Guid Type { get; private set; }
		public int Id { get; private set; }
	}

	public class Entity : PropertiesObject
	{
		public Entity() { }

		public Entity(EntityKey key)
		{
			Key = key;
		}

		public string Name { get; protected set; }
		public EntityKey Key { get; protected set; }
		public Jalnora.Common.Mode Mode { get; set; }

		public virtual void Save() { }
	}

	public interface IKBModelObjects<T> : IEnumerable<T> { }

	public class KBModel : PropertiesObject
	{
		private readonly string file;
		private readonly JObject document;
		private readonly List<KBObject> objects = new List<KBObject>();

		private KBModel(string file)
		{
			this.file = file;
			document = JObject.Parse(File.ReadAllText(file));
			foreach (JObject json in Objects(document))
				objects.Add(KBObject.Create(this, json));
			// A property given as {"object": name} refers to that object, as the model's Theme does.
			foreach (JProperty property in ((JObject)document["properties"] ?? new JObject()).Properties())
			{
				JToken target = property.Value.Type == JTokenType.Object ? property.Value["object"] : null;
				SetPropertyValue(property.Name, target != null ? new KBObjectReference(Get((string)target)) : property.Value.ToObject<object>());
			}
		}

		public static KBModel Open(string file)
		{
			return new KBModel(file);
		}

		private static JArray Objects(JObject document)
		{
			if (document["objects"] == null)
				document["objects"] = new JArray();
			return (JArray)document["objects"];
		}

		public IKBModelObjects<T> GetObjects<T>() where T : KBObject
		{
			return new ObjectList<T>(objects.OfType<T>());
		}

		public KBObject Get(string name)
		{
			return objects.FirstOrDefault(o => o.Name == name);
		}

		internal KBObject Get(EntityKey key)
		{
			return objects.FirstOrDefault(o => o.Key.Type == key.Type && o.Key.Id == key.Id);
		}

		/// <summary>Adds the objects of another file in this format and writes the model.</summary>
		public void Import(string exportFile)
		{
			foreach (JObject json in Objects(JObject.Parse(File.ReadAllText(exportFile))))
			{
				JObject copy = (JObject)json.DeepClone();
				Objects(document).Add(copy);
				objects.Add(KBObject.Create(this, copy));
			}
			Write();
		}

		internal void Write()
		{
			File.WriteAllText(file, document.ToString());
		}

		private class ObjectList<T> : List<T>, IKBModelObjects<T>
		{
			public ObjectList(IEnumerable<T> items) : base(items) { }
		}
	}

	[Guid("6c1f4e0a-2f7d-4a8e-b1f3-0d9a7e5c3b21")]
	public class KBObject : Entity
	{
		protected readonly JObject json;

		protected KBObject(KBModel model, JObject json)
		{
			Model = model;
			this.json = json;
			Name = (string)json["name"];
			Key = new EntityKey(GetType().GUID, (int?)json["id"] ?? Math.Abs(Name.GetHashCode()));
		}

		public KBModel Model { get; private set; }

		internal static KBObject Create(KBModel model, JObject json)
		{
			switch ((string)json["type"])
			{
				case "Query": return new QueryObject(model, json);
				case "Theme": return new Theme(model, json);
				case "Dashboard": return new PatternInstance(model, json);
				case "SDT": return new SDT(model, json);
				case "WebPanel": return new WebPanel(model, json);
				default: return new KBObject(model, json);
			}
		}

		public string GetSignificantQualifiedNameString()
		{
			return Name;
		}

		public override void Save()
		{
			Store();
			Model.Write();
		}

		/// <summary>Puts the object's state back into its JSON.</summary>
		protected virtual void Store() { }
	}

	public class KBObjectReference
	{
		public KBObjectReference(KBObject target)
		{
			EntityKey = target.Key;
		}

		public EntityKey EntityKey { get; private set; }

		public KBObject GetKBObject(KBModel model)
		{
			return model.Get(EntityKey);
		}
	}
}
