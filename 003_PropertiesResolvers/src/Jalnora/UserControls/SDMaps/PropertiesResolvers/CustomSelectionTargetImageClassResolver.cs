/*
 * Resolves a grid attribute property that applies while the boolean "SD Maps_SelectionLayer" is
 * true. It appends that name to the base dependency list. It is never read-only. IsValid checks
 * only m_CanBeEmpty and the value, so it accepts anything when the flag is set and otherwise
 * rejects null and AttributeVariableReference.NONE.
 */
using System.Collections.Generic;
using Jalnora.Genexus.Common;
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.Resolvers;
using Jalnora.Genexus.Common.CustomTypes;

namespace Jalnora.UserControls.SDMaps.PropertiesResolvers
{
	class CustomSelectionTargetImageClassResolver : GenericAttributeOfGridResolver, IApplyResolver, IReadOnlyResolver, IValidResolver
	{
		bool m_CanBeEmpty;

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomSelectionTargetImageClassResolver"/> class.
        /// </summary>
        public CustomSelectionTargetImageClassResolver()
            : base(true)
        { }

        public CustomSelectionTargetImageClassResolver(bool canBeEmpty)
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
            // Appends the same layer name that CustomSelectionTargetImageResolver uses, so both
            // depend on one switch.
            return new List<string>(dependencies) { "SD Maps_SelectionLayer" }.ToArray();
        }

		public bool IsApplicable(IPropertyBag properties)
		{
                return properties.GetPropertyValue<bool>("SD Maps_SelectionLayer");
		}

		public bool IsReadOnly(IPropertyBag properties)
		{
            return false;
		}

		public bool IsValid(IPropertyBag properties, object value)
		{
            // For example, with the flag false, a NONE reference gives false and any other
            // non-null value gives true.
            return m_CanBeEmpty || value != null && value != AttributeVariableReference.NONE;
		}

	}
}
