/*
 * Variable names for localized text. Six generic Value slots come first at 0 to 5, then named
 * variables for accounts, amounts, people, places, times, levels, rewards and similar. All values
 * are positional.
 */
namespace com.elroria.warlands.localization.constants

{

    public enum HashtableVariable

    {

        Value0,

        Value1,

        Value2,

        Value3,

        Value4,

        Value5,


        /// <summary>
        /// From here the members run alphabetically, starting at value 6, so adding one in its
        /// sorted place shifts the number of every member after it.
        /// </summary>
        Account,

        Alliancehonor,

        Alliancename,

        Amount,

        Amount0,

        Amount1,

        /// <summary>
        /// Amount1Amount2 is a single member, sorted between Amount1 and Amount2.
        /// </summary>
        Amount1Amount2,

        Amount2,

        Amount3,

        Amount4,

        Amount5,

        Amount6,

        Attackername,

        Badword,

        Buildingname,

        Category,

        Color,

        Coordinates,


        Current,

        Day,

        Days,

        Decorationname,

        Defendername,

        Email,

        Facebookname,

        Grade,

        Heroname,

        Hours,

        Level,

        Level1,

        Max,

        Maximum,

        Messagetitle,

        MinCharacterLength,


        Minutes,

        Months,

        Name,

        Name1,

        Name2,

        Number,

        Playername,

        Position,

        Process,

        Rank,

        Research,

        Researchname,

        Reward,

        Round,

        Seconds,

        Setname,

        Skipamount1,

        Stoneamount,

        Targetlevel,

        Tier,

        Time,

        Timer,

        Title,

        Toolname,

        Type,

        Unitboostername,

        Unitname,

        Vippoints,

        Weeks,

        Woodamount,

        Xp,

        Years

    }

}
