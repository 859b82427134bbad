namespace CaltaZo.Mobile.Services.Api.Registration
{
    /// <summary>
    /// Channels a message can go to: email, cell number, or All, which is 2.
    /// </summary>
    public enum CommunicationChannelType
    {
        Email,
        CellNumber,
        All
    }
}
