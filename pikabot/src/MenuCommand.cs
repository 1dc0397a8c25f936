/*
 * Names every menu command as one enum value, from file and edit actions through running bots and
 * help.
 */
using System.Windows.Forms;

/// <summary>
/// Values count up from zero in declaration order, so inserting a member renumbers all later ones.
/// </summary>
internal enum MenuCommand
{
	NewFile,
	OpenFile,
	SaveFile,
	SaveAsFile,
	Exit,
	Undo,
	Redo,
	Cut,
	Copy,
	Paste,
	SelectAll,
	InvertSelection,
	FindReplace,
	GUIBotMaker,
	ViewConditions,
	ViewEffects,
	ViewTriggers,
	ViewVariables,
	ViewBots,
	ViewBotGroups,
	CodeBotMaker,
	ShowHide,
	Themes,
	AddResponse,
	DeleteResponse,
	DuplicateResponse,
	Reset,
	Reload,
	ChangeResponse,
	SwitchToList,
	BotEngine,
	Run,
	Pause,
	Stop,
	Restart,
	Action1,
	Action2,
	Action3,
	Action4,
	Action5,
	HelpContents,
	Update,
	InteractiveUpdate,
	TraditionalUpdate,
	Register,
	Tutorials,
	About
}
