/*
 * Resolves a grid attribute property that applies only while the string property "SD Maps_Center"
 * equals "Custom". It appends that name to the base dependency list. Its static
 * AddParentDependency is shared with CustomCenterFieldResolver, so both report the same parent
 * property. It is never read-only, and its validity rests on the canBeEmpty flag alone.
 */
using System.Collections.Generic;
using Jalnora.Genexus.Common;
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.Resolvers;
using Jalnora.Genexus.Common.CustomTypes;

namespace Jalnora.UserControls.SDMaps.PropertiesResolvers
{
	internal class CustomCenterResolver : GenericAttributeOfGridResolver, IApplyResolver, IReadOnlyResolver, IValidResolver
	{
		bool m_CanBeEmpty;

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomCenterResolver"/> class.
        /// </summary>
        public CustomCenterResolver()
            : this(true)
        { }

        public CustomCenterResolver(bool canBeEmpty)
            : base(canBeEmpty)
		{
			m_CanBeEmpty = canBeEmpty;
		}

        public override string[] GetDependencies()
        {
            return AddParentDependency(base.GetDependencies());
        }

        internal static string[] AddParentDependency(string[] dependencies)
        {
            // Copies the base array and then appends the name: {"A"} becomes {"A", "SD
            // Maps_Center"}.
            return new List<string>(dependencies) { "SD Maps_Center" }.ToArray();
        }

		public bool IsApplicable(IPropertyBag properties)
		{
            // The comparison is exact and case-sensitive, so null, "custom" or any other value
            // gives false.
            return properties.GetPropertyValue<string>("SD Maps_Center") == "Custom";
		}

		public bool IsReadOnly(IPropertyBag properties)
		{
            return false;
		}

		public bool IsValid(IPropertyBag properties, object value)
		{
            return m_CanBeEmpty || value != null && value != AttributeVariableReference.NONE;
		}

	}
}
