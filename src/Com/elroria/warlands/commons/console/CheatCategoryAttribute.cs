using System;

namespace com.elroria.warlands.commons.console
{
    /// <summary>
    /// Files a console cheat under one or more categories. Written [CheatCategory(...)], which resolves to this
    /// class because the CheatCategory enum itself is not an attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class CheatCategoryAttribute : Attribute
    {
        public CheatCategoryAttribute(params CheatCategory[] categories)
        {
            Categories = categories;
        }

        public CheatCategory[] Categories { get; private set; }
    }
}
