namespace QBConversionTool
{
	/// <summary>
	/// The wizard's screens in the order that they are shown: GetNext moves on to the next value.
	/// </summary>
	public enum WizardScreenID
	{
		None,
		GetStarted,
		ChooseSource,
		InstallATLPatch,
		ChooseSourceFile,
		ChooseSourcePrefs,
		ChooseQBFile,
		DataImport,
		ChooseQBPrefs,
		Confirm,
		Status,
		Complete
	}

	/// <summary>
	/// How the user left a screen.
	/// </summary>
	public enum WizardResult
	{
		Next,
		Back,
		Cancel
	}

	/// <summary>
	/// A screen of one source system, which ConvertWizard creates from its type name.
	/// </summary>
	public interface ISourceSpecificWizardScreen
	{
		void SetData(ref WizardData data);
	}
}
