/*
 * Tutorial action that sets a custom restriction on one feature. The payload is a List<object>
 * holding the feature as an int and a bool saying whether it is allowed.
 */
using System.Collections.Generic;
using com.elroria.warlands.restriction;

namespace com.elroria.warlands.tutorial.actions
{
    public class FeatureRestrictionTutorialCommand: ATutorialCommand
    {
        [Inject]
        public FeatureRestrictionProvider FeatureRestrictionProvider { private get; set; }

        private RestrictableFeature feature;
        private bool allowed;

        public override void ParseInput(object payload)
        {
            // Any other payload type makes the as cast return null, so indexing param then throws.
            List<object> param = payload as List<object>;
            feature = (RestrictableFeature)(int) param[0];
            allowed = (bool)param[1];
        }

        public override void ExecuteAction()
        {
            // SetCustomRestriction takes a restricted flag, so allowed is inverted: allowed true
            // lifts the restriction.
            FeatureRestrictionProvider.SetCustomRestriction(feature, !allowed);
        }
    }
}
