// Stand-in for the IDE SDK's property bag and resolver interfaces: a name -> value store that the
// control's resolvers read, and the kinds of rule the IDE asks a resolver factory for.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace Jalnora.Common.Properties
{
	public interface IPropertyBag
	{
		T GetPropertyValue<T>(string name);
		object GetPropertyValue(string name);
		void SetPropertyValue(string name, object value);
	}

	/// <summary>An object with named values; a stored text is converted to the type asked for.</summary>
	public class PropertiesObject
	{
		protected readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public virtual object GetPropertyValue(string name)
		{
			object value;
			return values.TryGetValue(name, out value) ? value : null;
		}

		public T GetPropertyValue<T>(string name)
		{
			object value = GetPropertyValue(name);
			if (value == null)
				return default(T);
			if (value is T)
				return (T)value;
			if (typeof(T).IsEnum)
				return (T)Enum.Parse(typeof(T), value.ToString(), true);
			return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
		}

		public void SetPropertyValue(string name, object value)
		{
			values[name] = value;
		}
	}

	public class PropertyManager : PropertiesObject, IPropertyBag
	{
		public PropertyManager(object owner = null)
		{
			Owner = owner;
		}

		public object Owner { get; private set; }

		/// <summary>The stored values as descriptors, as a property grid reads them.</summary>
		public PropertyDescriptorCollection GetProperties()
		{
			List<PropertyDescriptor> list = new List<PropertyDescriptor>();
			foreach (string name in values.Keys)
				list.Add(new ValueDescriptor(this, name));
			return new PropertyDescriptorCollection(list.ToArray());
		}

		private class ValueDescriptor : PropertyDescriptor
		{
			private readonly PropertyManager owner;

			public ValueDescriptor(PropertyManager owner, string name) : base(name, null) { this.owner = owner; }
			public override Type ComponentType { get { return typeof(object); } }
			public override bool IsReadOnly { get { return false; } }
			public override Type PropertyType { get { return typeof(object); } }
			public override bool CanResetValue(object component) { return false; }
			public override object GetValue(object component) { return owner.GetPropertyValue(Name); }
			public override void ResetValue(object component) { }
			public override void SetValue(object component, object value) { owner.SetPropertyValue(Name, value); }
			public override bool ShouldSerializeValue(object component) { return true; }
		}
	}

	public class PropertyValueChangedArgs : EventArgs { }

	public interface IResolver
	{
		string[] GetDependencies();
	}

	public interface IVisibleResolver : IResolver
	{
		bool IsVisible(IPropertyBag properties);
	}

	public interface IValidResolver : IResolver
	{
		bool IsValid(IPropertyBag properties, object value);
	}

	public interface IDefaultResolver : IResolver
	{
		bool GetDefaultValue(IPropertyBag properties, out object value);
	}

	public interface IReadOnlyResolver : IResolver
	{
		bool IsReadOnly(IPropertyBag properties);
	}

	public interface IApplyResolver : IResolver
	{
		bool IsApplicable(IPropertyBag properties);
	}

	public interface IValuesResolver : IResolver { }

	public interface IContextResolver : IResolver { }

	public interface IResourceManagerResolver : IResolver { }

	public interface IAfterSetValueHandler
	{
		void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e);
	}

	public interface IResolverFactory
	{
		IApplyResolver GetApplyResolver(string propName);
		IContextResolver GetContextResolver();
		IApplyResolver GetCustomApplyResolver(string propName);
		IDefaultResolver GetCustomDefaultResolver(string propName);
		IReadOnlyResolver GetCustomReadOnlyResolver(string propName);
		IValidResolver GetCustomValidResolver(string propName);
		IValuesResolver GetCustomValuesResolver(string propName);
		IVisibleResolver GetCustomVisibleResolver(string propName);
		IDefaultResolver GetDefaultResolver(string propName);
		IAfterSetValueHandler GetOnAfterSetValueHandler(string propName);
		IReadOnlyResolver GetReadOnlyResolver(string propName);
		IResourceManagerResolver GetResourceManagerResolver(string propName);
		IValidResolver GetValidResolver(string propName);
		IValuesResolver GetValuesResolver(string propName);
		IVisibleResolver GetVisibleResolver(string propName);
	}
}
