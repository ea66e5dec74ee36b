namespace Core.Commons.Modularity
{
    /// <summary> Which module generation a module works with. </summary>
    public enum ModuleCompatibility
    {
        BAMBI
    }

    /// <summary> A module's version. </summary>
    public class ModuleVersion
    {
        public int Major { get; set; }

        public int Minor { get; set; }

        public int Bugfix { get; set; }

        public ModuleCompatibility Compatibility { get; set; }

        public override string ToString()
        {
            return Major + "." + Minor + "." + Bugfix + " (" + Compatibility + ")";
        }
    }
}
