namespace com.elroria.warlands.webservice.enums
{
    /// <summary>
    /// The kind of web service that a WebserviceConfigVO entry configures. The scripts name no
    /// kind yet, so the configuration's entries are only told apart by the values in its data.
    /// </summary>
    public enum WebserviceType
    {
    }
}
