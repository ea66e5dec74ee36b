/*
 * Declares a MonoBehaviour with no members of its own, so attaching it adds no behaviour beyond
 * the base class.
 */
using UnityEngine;

namespace com.elroria.warlands.assetprovider
{
    public class DestroyWhenAssetIsProvided : MonoBehaviour
    {
    }
}
