/*
 * Resolves a grid attribute property that only applies while the boolean property "SD
 * Maps_AnimationsLayer" is true. It takes the base dependency list and appends that property name
 * to it. Read-only state and whether empty values are allowed are both fixed at construction.
 * Empty values are either always accepted, or null and AttributeVariableReference.NONE are
 * rejected.
 */
using System.Collections.Generic;
using Jalnora.Genexus.Common;
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.Resolvers;
using Jalnora.Genexus.Common.CustomTypes;

namespace Jalnora.UserControls.SDMaps.PropertiesResolvers
{
	internal class CustomAnimationsLayerBasedResolver : GenericAttributeOfGridResolver, IApplyResolver, IReadOnlyResolver, IValidResolver
	{
		/// <summary>
		/// When true, IsValid accepts any value, null included; the same flag is passed to the base
		/// constructor.
		/// </summary>
		bool m_CanBeEmpty;
		bool m_isReadOnly;

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomAnimationsLayerBasedResolver"/> class.
        /// </summary>
        public CustomAnimationsLayerBasedResolver()
            : base(false)
        {
            m_CanBeEmpty = false;
            m_isReadOnly = false;
        }

        public CustomAnimationsLayerBasedResolver(bool isReadOnly, bool canBeEmpty)
            : base(canBeEmpty)
        {
            m_CanBeEmpty = canBeEmpty;
            m_isReadOnly = isReadOnly;
		}

        public override string[] GetDependencies()
        {
            return AddParentDependency(base.GetDependencies());
        }

        internal static string[] AddParentDependency(string[] dependencies)
        {
            // The incoming array is copied into a new list before the name is appended, so the
            // caller's array is left unchanged; for example {"A"} becomes {"A", "SD
            // Maps_AnimationsLayer"}.
            return new List<string>(dependencies) { "SD Maps_AnimationsLayer" }.ToArray();
        }

		public bool IsApplicable(IPropertyBag properties)
		{
			return properties.GetPropertyValue<bool>("SD Maps_AnimationsLayer");
		}

		public bool IsReadOnly(IPropertyBag properties)
		{
			return m_isReadOnly;
		}

		public bool IsValid(IPropertyBag properties, object value)
		{
            // && binds tighter than ||, so this reads m_CanBeEmpty || (value != null && value !=
            // NONE).
            return m_CanBeEmpty || value != null && value != AttributeVariableReference.NONE;
		}

	}
}
