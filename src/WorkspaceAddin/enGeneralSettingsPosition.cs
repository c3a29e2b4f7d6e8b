namespace WorkspaceAddin
{
    /// <summary>
    /// Slots of the profile's settings list, in the order the Profil constructor adds them; slot 0
    /// holds the general settings.
    /// </summary>
    enum enGeneralSettingsPosition
    {
        iProjectProperties = 1,
        iUserAdministration = 2,
        iCelAlarms = 3,
        iDefaultTemplates = 4
    }
}
