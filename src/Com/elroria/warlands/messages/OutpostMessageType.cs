/*
 * Outpost message outcomes with explicit values: Abandoned 0, Plundered 1, Lost 2.
 */
namespace com.elroria.warlands.messages

{
    public enum OutpostMessageType : int

    {

        Abandoned = 0,

        Plundered = 1,

        Lost = 2

    }

}
