/*
 * Resolves a grid attribute property that applies while the boolean "SD Maps_DirectionsLayer" is
 * true. It appends that name to the base dependency list. It is never read-only. Validity rejects
 * null and AttributeVariableReference.NONE unless empty values were allowed at construction.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common;
using Jalnora.Genexus.Common.CustomTypes;
using Jalnora.Genexus.Common.Resolvers;

namespace Jalnora.UserControls.SDMaps.PropertiesResolvers
{
	internal class CustomRoutingLayerBasedResolver : GenericAttributeOfGridResolver, IApplyResolver, IReadOnlyResolver, IValidResolver
	{
		bool m_CanBeEmpty;

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomRoutingLayerBasedResolver"/> class.
        /// </summary>
        public CustomRoutingLayerBasedResolver()
            : base(false)
        { }

        public CustomRoutingLayerBasedResolver(bool canBeEmpty)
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
            // Appends the layer name to a copy of the base array; the input array is not modified.
            return new List<string>(dependencies) { "SD Maps_DirectionsLayer" }.ToArray();
        }

		public bool IsApplicable(IPropertyBag properties)
		{
            return properties.GetPropertyValue<bool>("SD Maps_DirectionsLayer");
		}

		public bool IsReadOnly(IPropertyBag properties)
		{
			return false;
		}

		public bool IsValid(IPropertyBag properties, object value)
		{
            // With m_CanBeEmpty false: null gives false, NONE gives false, and any other value
            // gives true.
            return m_CanBeEmpty || value != null && value != AttributeVariableReference.NONE;
        }

    }
}
