using UnityEngine;

namespace com.elroria.warlands.pathVisualization
{
    /// <summary>
    /// Base class for mesh generators that need to assign a unique mesh to each of its instances.
    /// 
    /// HELP FROM [http://wiki.unity3d.com/index.php?title=ProceduralPrimitives] 
    /// MeshFilter components have a "shared mesh" vs. an "instanced mesh", and almost all operations are
    /// only allowed on the instanced meshes. In other words, you almost never want to construct a mesh
    /// and just set it into the shared one; instead you must set it into the instanced one to make the
    /// rendering actually use the new mesh. Sadly there's a catch though: instanced mesh is only created
    /// if the code asks for it the first time. Oh well. 
    /// </summary>
    public class UniqueMesh : MonoBehaviour
    {
        [HideInInspector]
        int ownerID;

        MeshFilter mf;
        Mesh uniqueMesh;

        MeshFilter meshFilter
        {
            get
            {
                // Instantiate a meshfilter if it's not already assigned to the mesh.
                mf = mf == null ? GetComponent<MeshFilter>() : mf;
                // Adds a MeshFilter only when none is present, so this works even without
                // RequireComponent.
                mf = mf == null ? gameObject.AddComponent<MeshFilter>() : mf;
                return mf;
            }
        }

        /// <summary>
        /// Unique mesh for each instance of the component. If you simply assigned the mesh to the 
        /// variable, it'd break the bond with watching procedurality worlds and the object might get 
        /// broken due to assignment to shared meshes that are instantiated along with duplicated objects.
        /// For example, if two instances of this object existed, manipulation in one of the meshes (sharedMesh = mesh)
        /// may, in fact mess-up the shape of the other instance.
        /// Therefore, woo, unique mesh for each other.
        /// </summary>
        protected Mesh mesh
        {
            get
            {
                // After Instantiate, the copied ownerID no longer matches the new object's id.
                bool unique = ownerID == gameObject.GetInstanceID();

                if (meshFilter.sharedMesh == null || !unique) {
                    // A new Mesh is created and assigned whenever the filter has none or the owner
                    // differs; every later access returns that same mesh.
                    meshFilter.sharedMesh = uniqueMesh = new Mesh();
                    ownerID = gameObject.GetInstanceID();
                }

                return uniqueMesh;
            }
        }
    }
}
