using System;

namespace com.elroria.warlands.commons.console
{
    /// <summary>
    /// Files a console cheat under a category. Written [CheatCategory(...)], which resolves to this
    /// class because the CheatCategory enum itself is not an attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class CheatCategoryAttribute : Attribute
    {
        public CheatCategoryAttribute(CheatCategory category)
        {
            Category = category;
        }

        public CheatCategory Category { get; private set; }
    }
}
