namespace CaltaZo.Mobile.Services.Api.Policy
{
    /// <summary>
    /// Kinds of insured risk, numbered implicitly from Vehicle at 0 to FaceToFace at 12. Inserting
    /// a member shifts every later value.
    /// </summary>
    public enum RiskTypeEnum
    {
        Vehicle,
        Contents,
        Buildings,
        OutAndAbout,
        MotorCycle,
        Trailer,
        Caravan,
        Watercraft,
        PersonalAccident,
        LadyAtOut,
        Funeral,
        Pet,
        FaceToFace
    }
}
