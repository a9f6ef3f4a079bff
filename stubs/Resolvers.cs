// Stand-in for the IDE SDK's generic resolvers: the base class of the control resolvers, a factory
// that keeps resolvers by property name, and the rules of grid attribute and field properties.
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.CustomTypes;

namespace Jalnora.Genexus.Common.CustomTypes
{
	/// <summary>An attribute or variable picked for a property; NONE is the empty choice.</summary>
	public class AttributeVariableReference
	{
		public static readonly AttributeVariableReference NONE = new AttributeVariableReference();
	}

	public class ThemeClassReference { }
}

namespace Jalnora.Genexus.Common.Resolvers
{
	public class ResolverBase
	{
		/// <summary>The bag's value of name, as text, against value; 0 when equal.</summary>
		protected int CompareFromContext(IPropertyBag properties, string name, string value)
		{
			object current = properties.GetPropertyValue(name);
			return string.CompareOrdinal(current == null ? null : current.ToString(), value);
		}
	}

	public class GenericResolverFactory : IResolverFactory
	{
		private readonly Dictionary<string, IResolver> resolvers = new Dictionary<string, IResolver>();

		public void AddResolver(string propName, IResolver resolver)
		{
			resolvers[propName] = resolver;
		}

		private T Get<T>(string propName) where T : class
		{
			IResolver resolver;
			return resolvers.TryGetValue(propName, out resolver) ? resolver as T : null;
		}

		public IApplyResolver GetApplyResolver(string propName) { return Get<IApplyResolver>(propName); }
		public IContextResolver GetContextResolver() { return null; }
		public IApplyResolver GetCustomApplyResolver(string propName) { return null; }
		public IDefaultResolver GetCustomDefaultResolver(string propName) { return null; }
		public IReadOnlyResolver GetCustomReadOnlyResolver(string propName) { return null; }
		public IValidResolver GetCustomValidResolver(string propName) { return null; }
		public IValuesResolver GetCustomValuesResolver(string propName) { return null; }
		public IVisibleResolver GetCustomVisibleResolver(string propName) { return null; }
		public IDefaultResolver GetDefaultResolver(string propName) { return Get<IDefaultResolver>(propName); }
		public IAfterSetValueHandler GetOnAfterSetValueHandler(string propName) { return Get<IAfterSetValueHandler>(propName); }
		public IReadOnlyResolver GetReadOnlyResolver(string propName) { return Get<IReadOnlyResolver>(propName); }
		public IResourceManagerResolver GetResourceManagerResolver(string propName) { return Get<IResourceManagerResolver>(propName); }
		public IValidResolver GetValidResolver(string propName) { return Get<IValidResolver>(propName); }
		public IValuesResolver GetValuesResolver(string propName) { return Get<IValuesResolver>(propName); }
		public IVisibleResolver GetVisibleResolver(string propName) { return Get<IVisibleResolver>(propName); }
	}

	/// <summary>An attribute property picked from the grid that encloses the control.</summary>
	public class GenericAttributeOfGridResolver : IVisibleResolver, IValidResolver, IDefaultResolver, IReadOnlyResolver
	{
		private readonly bool canBeEmpty;

		public GenericAttributeOfGridResolver(bool canBeEmpty)
		{
			this.canBeEmpty = canBeEmpty;
		}

		public virtual string[] GetDependencies()
		{
			return new string[0];
		}

		public bool IsVisible(IPropertyBag properties)
		{
			return true;
		}

		public bool IsValid(IPropertyBag properties, object value)
		{
			return canBeEmpty || (value != null && value != AttributeVariableReference.NONE);
		}

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = AttributeVariableReference.NONE;
			return true;
		}

		public bool IsReadOnly(IPropertyBag properties)
		{
			return false;
		}
	}

	/// <summary>The field of the attribute held in another property; shown once that attribute is set.</summary>
	public class GenericFieldResolver : IVisibleResolver, IValidResolver
	{
		private readonly string attributePropertyName;
		private readonly bool canBeEmpty;

		public GenericFieldResolver(string attributePropertyName, bool canBeEmpty)
		{
			this.attributePropertyName = attributePropertyName;
			this.canBeEmpty = canBeEmpty;
		}

		public virtual string[] GetDependencies()
		{
			return new string[] { attributePropertyName };
		}

		public bool IsVisible(IPropertyBag properties)
		{
			object attribute = properties.GetPropertyValue(attributePropertyName);
			return attribute != null && attribute != AttributeVariableReference.NONE;
		}

		public bool IsValid(IPropertyBag properties, object value)
		{
			return canBeEmpty || (value != null && value.ToString() != "");
		}
	}
}
