/*
 * Resolves a grid attribute property that applies only while the string property "SD
 * Maps_InitialZoomBehavior" equals "Radius". It appends that name to the base dependency list. Its
 * static AddParentDependency is shared with ZoomRadiusFieldResolver so both report the same parent
 * property. It is never read-only, and validity depends only on canBeEmpty and the value.
 */
using System.Collections.Generic;
using Jalnora.Genexus.Common;
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.Resolvers;
using Jalnora.Genexus.Common.CustomTypes;

namespace Jalnora.UserControls.SDMaps.PropertiesResolvers
{
	internal class ZoomRadiusResolver : GenericAttributeOfGridResolver, IApplyResolver, IReadOnlyResolver, IValidResolver
	{
		bool m_CanBeEmpty;

        /// <summary>
        /// Initializes a new instance of the <see cref="ZoomRadiusResolver"/> class.
        /// </summary>
        public ZoomRadiusResolver()
            : this(true)
        { }

        public ZoomRadiusResolver(bool canBeEmpty)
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
            // Copies the base array, then appends: {"A"} becomes {"A", "SD
            // Maps_InitialZoomBehavior"}.
            return new List<string>(dependencies) { "SD Maps_InitialZoomBehavior" }.ToArray();
        }

		public bool IsApplicable(IPropertyBag properties)
		{
            // An exact, case-sensitive match; null or any other choice makes the resolver
            // inapplicable.
            return properties.GetPropertyValue<string>("SD Maps_InitialZoomBehavior") == "Radius";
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
