namespace DRABEVAN.Wizard_PHARMA
{
    /// <summary>
    /// Slots of the profile's settings list, in the order the Profil constructor adds them.
    /// </summary>
    enum SettingLevelIndex
    {
        GeneralSettings = 0,
        ProjectProperties = 1,
        UserAdministration = 2,
        AlarmsAndCel = 3,
        Templates = 4
    }
}
