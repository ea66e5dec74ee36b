/*
 * Callback signature that receives a list of building GameObjects.
 */
using System.Collections.Generic;


using UnityEngine;



namespace com.elroria.warlands.gameplay.location.signals.building

{

    public delegate void GetBuildingGOsByXmlNameCallback(List<GameObject> buildingGOs);

}
