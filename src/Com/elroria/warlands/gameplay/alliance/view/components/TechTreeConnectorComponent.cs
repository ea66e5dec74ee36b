/*
 * Shows the connector lines around one tech tree item based on its research links. Awake hides all
 * four connectors. Setup then turns on the top connector when the research has parents and the
 * bottom one when it has children. It turns on right or left when a child sits at a larger or
 * smaller Y position.
 */
using Assets.Source.com.elroria.warlands.gameplay.research;
using com.elroria.warlands.gameplay.research;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.alliance.view.components
{
    public class TechTreeConnectorComponent : MonoBehaviour
    {
        [SerializeField]
        private GameObject connectorTop;
        [SerializeField]
        private GameObject connectorBottom;
        [SerializeField]
        private GameObject connectorLeft;
        [SerializeField]
        private GameObject connectorRight;


        protected void Awake()
        {
            connectorTop.SetActive(false);
            connectorBottom.SetActive(false);
            connectorLeft.SetActive(false);
            connectorRight.SetActive(false);
        }

        public void Setup(ResearchVO research)
        {
            //show top connector
            if (research.Parents.Count > 0)
            {
                connectorTop.SetActive(true);
            }

            //show bottom connector
            if (research.Children.Count > 0)
            {
                connectorBottom.SetActive(true);
            }

            //show left/right connector
            for (int i = 0; i < research.Children.Count; i++)
            {
                ResearchVO child = research.Children[i];
                // A child at the same Y turns on neither side connector, while children on both
                // sides turn on both.
                if (child.ResearchXmlVO.PositionY > research.ResearchXmlVO.PositionY)
                {
                    connectorRight.SetActive(true);
                }

                if (child.ResearchXmlVO.PositionY < research.ResearchXmlVO.PositionY)
                {
                    connectorLeft.SetActive(true);
                }
            }
        }
    }
}
