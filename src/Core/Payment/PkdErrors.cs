namespace Core.Payment
{
    /// <summary>
    /// Error codes of the payment server's receipt check (the PHPResponse of a verify reply). The
    /// scripts name the codes but not their numbers; these are numbered in the order the scripts
    /// list them, from 1 (0 is no error).
    /// </summary>
    public enum PkdErrors
    {
        AlreadyCompleted = 1,
        BadChecksum,
        NotAvailable,
        BadParameters,
        NotAuthenicated,
        NotVerified
    }
}
