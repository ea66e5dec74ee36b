/*
 * Placeholder tokens, each a name wrapped in braces, kept as string constants and gathered into
 * the All array so code can loop over them.
 */
namespace com.elroria.warlands.localization.constants
{
	public class HashtableConsts
	{
		/// <summary>
		/// The numbered tokens come first; the named tokens after them follow the alphabetical
		/// order of their constant names.
		/// </summary>
		public const string Value0 = "{0}";
		public const string Value1 = "{1}";
		public const string Value2 = "{2}";
		public const string Value3 = "{3}";
		public const string Value4 = "{4}";
		public const string Value5 = "{5}";
		public const string Account = "{ACCOUNT}";
		public const string Alliancehonor = "{ALLIANCEHONOR}";
		public const string Alliancename = "{ALLIANCENAME}";
		public const string Amount = "{AMOUNT}";
		public const string Amount0 = "{AMOUNT0}";
		public const string Amount1 = "{AMOUNT1}";
		/// <summary>
		/// A single token whose name holds a slash. {AMOUNT1} does not occur inside it, because a
		/// '/' follows the 1 instead of a closing brace.
		/// </summary>
		public const string Amount1Amount2 = "{AMOUNT1/AMOUNT2}";
		public const string Amount2 = "{AMOUNT2}";
		public const string Amount3 = "{AMOUNT3}";
		public const string Amount4 = "{AMOUNT4}";
		public const string Amount5 = "{AMOUNT5}";
		public const string Amount6 = "{AMOUNT6}";
		public const string Attackername = "{ATTACKERNAME}";
		public const string Badword = "{BADWORD}";
		public const string Buildingname = "{BUILDINGNAME}";
		public const string Category = "{CATEGORY}";
		public const string Color = "{COLOR}";
		public const string Coordinates = "{COORDINATES}";
		public const string Current = "{CURRENT}";
		public const string Day = "{DAY}";
		public const string Days = "{DAYS}";
		public const string Decorationname = "{DECORATIONNAME}";
		public const string Defendername = "{DEFENDERNAME}";
		public const string Email = "{EMAIL}";
		public const string Facebookname = "{FACEBOOKNAME}";
		public const string Grade = "{GRADE}";
		public const string Heroname = "{HERONAME}";
		public const string Hours = "{HOURS}";
		public const string Level = "{LEVEL}";
		public const string Level1 = "{LEVEL1}";
		/// <summary>
		/// {MAX} and {MAXIMUM} are separate tokens; the closing brace stops {MAX} from matching the
		/// start of {MAXIMUM}.
		/// </summary>
		public const string Max = "{MAX}";
		public const string Maximum = "{MAXIMUM}";
		public const string Messagetitle = "{MESSAGETITLE}";
		public const string MinCharacterLength = "{MIN_CHARACTER_LENGTH}";
		public const string Minutes = "{MINUTES}";
		public const string Months = "{MONTHS}";
		public const string Name = "{NAME}";
		public const string Name1 = "{NAME1}";
		public const string Name2 = "{NAME2}";
		public const string Number = "{NUMBER}";
		public const string Playername = "{PLAYERNAME}";
		public const string Position = "{POSITION}";
		public const string Process = "{PROCESS}";
		public const string Rank = "{RANK}";
		public const string Research = "{RESEARCH}";
		public const string Researchname = "{RESEARCHNAME}";
		public const string Reward = "{REWARD}";
		public const string Round = "{ROUND}";
		public const string Seconds = "{SECONDS}";
		public const string Setname = "{SETNAME}";
		public const string Skipamount1 = "{SKIPAMOUNT1}";
		public const string Stoneamount = "{STONEAMOUNT}";
		public const string Targetlevel = "{TARGETLEVEL}";
		public const string Tier = "{TIER}";
		/// <summary>
		/// {TIME} and {TIMER} are likewise distinct; {TIME} is not a substring of {TIMER}.
		/// </summary>
		public const string Time = "{TIME}";
		public const string Timer = "{TIMER}";
		public const string Title = "{TITLE}";
		public const string Toolname = "{TOOLNAME}";
		public const string Type = "{TYPE}";
		public const string Unitboostername = "{UNITBOOSTERNAME}";
		public const string Unitname = "{UNITNAME}";
		public const string Vippoints = "{VIPPOINTS}";
		public const string Weeks = "{WEEKS}";
		public const string Woodamount = "{WOODAMOUNT}";
		public const string Xp = "{XP}";
		public const string Years = "{YEARS}";

		/// <summary>
		/// Holds all 72 constants in declaration order. Every entry starts with '{', ends with '}'
		/// and has no brace inside, so no entry occurs within another: {AMOUNT} is not found in
		/// {AMOUNT1}, nor {NAME} in {ALLIANCENAME}, and scanning text for each entry in turn finds
		/// only whole tokens. It is a static array because C# allows no const arrays.
		/// </summary>
		public static string[] All = new string[]
		{
			Value0,
			Value1,
			Value2,
			Value3,
			Value4,
			Value5,
			Account,
			Alliancehonor,
			Alliancename,
			Amount,
			Amount0,
			Amount1,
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
		};
	}
}
