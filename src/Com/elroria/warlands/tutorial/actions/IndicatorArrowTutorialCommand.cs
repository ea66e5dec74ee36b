/*
 * Tutorial action that points the indicator arrow at a registered component. The payload is an
 * IndicatorArrowVO, which is marked as tracked and given the target GameObject found in the
 * tutorial registry under its TutorialRegistryName.
 */
using com.elroria.warlands.tutorial.vos;
using UnityEngine;

namespace com.elroria.warlands.tutorial.actions
{
    public class IndicatorArrowTutorialCommand : ATutorialCommand
    {
        [Inject]
        public ITutorialRegistryComponentsModelReader TutorialRegistryComponentsModelReader{ private get; set; }

        [Inject]
        public TutorialIndicatorArrowSignal TutorialIndicatorArrowSignal{ private get; set; }

        private IndicatorArrowVO arrowVO;
        
        public override void ParseInput(object payload)
        {
            // A payload that isn't an IndicatorArrowVO leaves arrowVO null, and ExecuteAction
            // reads it without a further check.
            arrowVO = payload as IndicatorArrowVO;
            if (arrowVO != null)
            {
                arrowVO.IsTracked = true;
            }
        }
    
        public override void ExecuteAction()
        {
            ATutorialRegistryComponent registeredTarget = TutorialRegistryComponentsModelReader.Get( arrowVO.TutorialRegistryName );
            if (registeredTarget != null)
            {
                // The target is resolved when the action runs, so it uses whatever component is
                // registered under that name at that moment.
                arrowVO.TargetGameObject = registeredTarget.gameObject;
                TutorialIndicatorArrowSignal.Dispatch( arrowVO );
            }
            else
            {
                // With no registered target the arrow is not shown, and only a warning is logged.
                Debug.LogWarning("[IndicatorArrowTutorialCommand] Couldn't find tutorial registry component for arrow to point to: " + arrowVO.TutorialRegistryName);
            }
        }
    }
}
