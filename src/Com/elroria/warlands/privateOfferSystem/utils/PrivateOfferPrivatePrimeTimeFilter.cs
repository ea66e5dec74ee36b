/*
 * Flags quest ids from 100000 to 100099 and from 120 to 128 inclusive; the response command drops
 * state changes for these.
 */
namespace com.elroria.warlands.privateOfferSystem.utils
{
    public static class PrivateOfferPrivatePrimeTimeFilter
    {
        public static bool IsPrivatePrimeTime(int questId)
        {
            if (questId >= 100000
                && questId < 100100)
            {
                return true;
            }

            if (questId >= 120
                && questId < 129)
            {
                return true;
            }
            return false;
        }
    }
}
