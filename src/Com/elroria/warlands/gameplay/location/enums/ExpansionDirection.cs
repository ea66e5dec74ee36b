/*
 * A Flags enum whose values combine bitwise, so Vertical | Horizontal gives 3, and None (0) means
 * neither.
 */
using System;



namespace com.elroria.warlands.gameplay.location.enums

{

    [Flags]

    public enum ExpansionDirection : int

    {

        None = 0,

        Vertical = 1,

        Horizontal = 2

    }

}
