namespace TALVEREL.Apps.Clients.ConfigurationUtility.Core
{
    /// <summary>
    /// The base class of configuration elements: the items of a control's [ConfigElementArray] list,
    /// configured from child elements by <see cref="ConfigReader"/>.
    /// </summary>
    public abstract class Element
    {
    }
}
