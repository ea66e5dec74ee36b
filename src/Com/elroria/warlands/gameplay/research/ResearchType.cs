/*
 * Research scopes with lower-case names, player at 0 and alliance at 1, so ToString yields
 * lower-case text.
 */
namespace com.elroria.warlands.gameplay.research

{

    public enum ResearchType

    {

        player,


        alliance

    }

}
