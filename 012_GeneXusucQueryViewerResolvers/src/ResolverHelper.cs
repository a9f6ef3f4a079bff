/*
 * Helpers shared by the query viewer resolvers for properties that can be stored under two names.
 * When the bag's SDQueryViewer_IsSDPlatform flag is true, GetPropertyValue and SetPropertyValue
 * use the name prefixed with mSDPrefix; otherwise they use the plain name. GetDependencies lists
 * both spellings of each name. GetDefaultOutputFormat follows the Object reference to a query and
 * returns its default output format, which most resolvers use to pick their default values.
 */
using System.Runtime.CompilerServices;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.Objects;
using Jalnora.Genexus.Common.Parts.WebForm;
using Jalnora.GXplorer.Common.Parts;
using Jalnora.GXplorer.Common.Objects;

namespace GeneXus.uc.QueryViewer.Resolvers
{
	public static class ResolverHelper
	{
		private static readonly string mSDPrefix = "SDQueryViewer_";

		public static QueryOutputFormat GetDefaultOutputFormat(IPropertyBag properties)
		{
			QueryOutputFormat result = null;
			// Object is read through the prefix-aware lookup, but Model is read straight from the
			// bag, without a prefix.
			KBObjectReference objectReference = GetPropertyValue<KBObjectReference>(properties, "Object");
			if (objectReference != null)
			{
				KBObject kbObject = objectReference.GetKBObject(properties.GetPropertyValue("Model") as KBModel);
				// Only a QueryObject carries an output format. A null reference or any other kind
				// of object leaves the result null, and callers treat null as having no query
				// defaults.
				if (kbObject as QueryObject != null)
				{
					result = (kbObject as QueryObject).QueryStructurePart.DefaultOutputFormat;
				}
			}
			return result;
		}

		public static T GetPropertyValue<T>(IPropertyBag properties, string propertyName)
		{
			T result;
			if (IsSDPlatform(properties))
			{
				result = properties.GetPropertyValue<T>(mSDPrefix + propertyName);
			}
			else
			{
				result = properties.GetPropertyValue<T>(propertyName);
			}
			return result;
		}

		public static void SetPropertyValue(IPropertyBag properties, string propertyName, string propertyValue)
		{
			if (IsSDPlatform(properties))
			{
				properties.SetPropertyValue(mSDPrefix + propertyName, (object)propertyValue);
			}
			else
			{
				properties.SetPropertyValue(propertyName, (object)propertyValue);
			}
		}

		public static bool IsSDPlatform(IPropertyBag properties)
		{
			// The flag's name already carries the prefix and is read directly, so it does not go
			// through the prefix logic it controls.
			return properties.GetPropertyValue<bool>("SDQueryViewer_IsSDPlatform");
		}

		public static bool IsExternalQuery(IPropertyBag properties)
		{
			return GetPropertyValue<bool>(properties, "IsExternalQuery");
		}

		public static string GetType(IPropertyBag properties)
		{
			return GetPropertyValue<string>(properties, "Type");
		}

		public static string GetChartType(IPropertyBag properties)
		{
			return GetPropertyValue<string>(properties, "ChartType");
		}

		public static string[] GetDependencies(string[] dependencies)
		{
			// Plain names fill the first half and prefixed names the second. For example,
			// {"Object","Type"} gives
			// {"Object","Type","SDQueryViewer_Object","SDQueryViewer_Type"}.
			string[] array = new string[dependencies.Length * 2];
			for (int i = 0; i < dependencies.Length; i++)
			{
				string text = dependencies[i];
				array[i] = text;
				array[dependencies.Length + i] = string.Format("{0}{1}", mSDPrefix, text);
			}
			return array;
		}

		public static KBObject GetOwnerObject(IPropertyBag properties)
		{
			KBObject result = null;
			// The container object is returned only when the bag's owner is an IWebTag; any other
			// owner gives null.
			if ((properties as PropertyManager).Owner is IWebTag)
			{
				result = ((properties as PropertyManager).Owner as IWebTag).ContainerObject;
			}
			return result;
		}
	}
}
