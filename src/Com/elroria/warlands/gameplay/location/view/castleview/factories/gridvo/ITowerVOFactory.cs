/*
 * Factory contract whose check takes two wall values and reports whether its conditions hold.
 */
namespace com.elroria.warlands.gameplay.location.view.castleview.factories.gridvo

{

    public interface ITowerVOFactory

    {

        bool AreConditionsMet(int firstWall, int secondWall);

    }

}
