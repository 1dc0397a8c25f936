/*
 * Ties one configured condition to one main-window event, waits until that event's data matches
 * the expected value, then reacts once. RegisterTrigger subscribes Evaluate to the event chosen by
 * Kind, and the main window later calls Evaluate with the event's data. Evaluate compares the data
 * in a way fixed per Kind and returns early on a mismatch, so the subscription stays live. On a
 * match it unsubscribes first, then either runs the configured actions or flags them on the
 * configuration panel. Both methods use Program.MainWindow, which must be set before
 * RegisterTrigger runs.
 */
using System;
using System.Drawing;

public class EventTrigger
{
    /// <summary>
    /// Label for this trigger; neither method here reads it.
    /// </summary>
    public string Name;

    public Rectangle Area;

    /// <summary>
    /// Selects both the main-window event RegisterTrigger subscribes to and the comparison Evaluate
    /// applies to that event's data.
    /// </summary>
    public TriggerType Kind;

    /// <summary>
    /// Its shape depends on Kind. For most kinds it is any object whose text is compared,
    /// case-insensitively for Saved and Loaded. It is a two-element object[] for ResponseAdded,
    /// VariableRemoved, ResponseSelected and ResponseEdited, and a value Convert.ToBoolean accepts
    /// for DescriptionChanged. It is ignored for the kinds Evaluate does not test.
    /// </summary>
    public object ExpectedValue;

    /// <summary>
    /// Builds an unconfigured trigger: Kind None has no case in RegisterTrigger, so it subscribes
    /// to nothing until Kind and ExpectedValue are set.
    /// </summary>
    public EventTrigger(string name)

        : this(name, TriggerType.None, null)

    {

    }

    /// <summary>
    /// Stores the values as given, with no check that ExpectedValue has the shape Kind needs; a
    /// mismatch only shows up when Evaluate runs.
    /// </summary>
    public EventTrigger(string name, TriggerType kind, object expectedValue)

    {

        this.Name = name;

        this.Kind = kind;

        this.ExpectedValue = expectedValue;

    }



    /// <summary>
    /// Every matched case dereferences Program.MainWindow, so it must be set first. Each call makes
    /// a new subscription, and nothing here checks for an earlier one.
    /// </summary>
    public virtual void RegisterTrigger()

    {

        MainForm form = Program.MainWindow;

        // Kinds without a case here, None included, fall through and leave the trigger
        // unsubscribed.
        switch (this.Kind)

        {

            case TriggerType.Edited:

                // A fresh delegate over this instance and Evaluate. Evaluate later builds an equal
                // one to unsubscribe, since delegates with the same target and method compare
                // equal.
                form.AddEditedHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Saved:

                form.AddSavedHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Loaded:

                form.AddLoadedHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Closing:

                form.AddClosingHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Closed:

                form.AddClosedHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Selection:

                form.AddSelectionHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Undo:

                form.AddUndoHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Redo:

                form.AddRedoHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Import:

                form.AddImportHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Export:

                form.AddExportHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Run:

                form.AddRunHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Stop:

                form.AddStopHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Pause:

                form.AddPauseHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Resume:

                form.AddResumeHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Update:

                form.AddUpdateHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Error:

                form.AddErrorHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Warning:

                form.AddWarningHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Info:

                form.AddInfoHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Progress:

                form.AddProgressHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Completed:

                form.AddCompletedHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.StateChanged:

                // From here on the form's subscribe methods lack the Handler suffix, but the
                // pattern is the same: one Add call per kind.
                form.AddStateChanged(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.EngineStarted:

                form.AddEngineStarted(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.EngineStopped:

                form.AddEngineStopped(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.ResponsesLoaded:

                form.AddResponsesLoaded(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.ResponsesCleared:

                form.AddResponsesCleared(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.ConditionsChanged:

                form.AddConditionsChanged(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.EffectsChanged:

                form.AddEffectsChanged(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.TriggersChanged:

                form.AddTriggersChanged(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.ResponseAdded:

                form.AddResponseAdded(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.ResponseRemoved:

                form.AddResponseRemoved(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.VariableAdded:

                form.AddVariableAdded(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.VariableRemoved:

                form.AddVariableRemoved(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.BotAdded:

                form.AddBotAdded(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.BotGroupChanged:

                form.AddBotGroupChanged(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.ResponseSelected:

                form.AddResponseSelected(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.ResponseEdited:

                form.AddResponseEdited(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.DirtyChanged:

                form.AddDirtyChanged(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.StatusMessageChanged:

                form.AddStatusMessageChanged(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.ErrorMessageChanged:

                form.AddErrorMessageChanged(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.DescriptionChanged:

                form.AddDescriptionChanged(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.TitleChanged:

                form.AddTitleChanged(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.BotGroupAdded:

                form.AddBotGroupAdded(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.FileNameChanged:

                form.AddFileNameChanged(new MainForm.ActionCallback(this.Evaluate));

                break;

        }

    }



    /// <summary>
    /// Called by the main window with the event's data. On a mismatch it returns with the
    /// subscription intact, so later events of the same kind are tested again. On a match it
    /// unsubscribes first, which makes each registration fire at most once, and then runs the
    /// action step below.
    /// </summary>
    protected void Evaluate(object data)

    {

        // Expected pair, taken from ExpectedValue for the pair-matching kinds.
        object[] o;

        // Received pair, taken from data for the same kinds.
        object[] r;

        // Read on every call rather than stored, so the form current at firing time is the one
        // unsubscribed from.
        MainForm form = Program.MainWindow;

        // A Kind with no case skips every check and goes straight to the action step.
        switch (this.Kind)

        {

            case TriggerType.Edited:

                // Edited, Closing, Closed and the kinds down to ConditionsChanged match any data:
                // ExpectedValue is ignored and data may be null.
                form.RemoveEditedHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Saved:

                // Case-insensitive text match through ToLower in the current culture: data
                // "Main.CFG" and expected "main.cfg" both become "main.cfg" and match. A null data
                // or ExpectedValue throws NullReferenceException before anything is unsubscribed.
                if (data.ToString().ToLower() != this.ExpectedValue.ToString().ToLower())

                {

                    // On a mismatch the subscription stays, so the next Saved event is tested
                    // again.
                    return;

                }

                // Unsubscribing before the action step means one registration cannot fire twice;
                // calling RegisterTrigger again rearms it.
                form.RemoveSavedHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Loaded:

                if (data.ToString().ToLower() != this.ExpectedValue.ToString().ToLower())

                {

                    return;

                }

                // Loaded follows the same case-insensitive rule and null behaviour as Saved.
                form.RemoveLoadedHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Closing:

                form.RemoveClosingHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Closed:

                form.RemoveClosedHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Selection:

                form.RemoveSelectionHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Undo:

                form.RemoveUndoHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Redo:

                form.RemoveRedoHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Import:

                form.RemoveImportHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Export:

                form.RemoveExportHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Run:

                form.RemoveRunHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Stop:

                form.RemoveStopHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Pause:

                form.RemovePauseHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Resume:

                form.RemoveResumeHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Update:

                form.RemoveUpdateHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Error:

                form.RemoveErrorHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Warning:

                form.RemoveWarningHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Info:

                form.RemoveInfoHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Progress:

                form.RemoveProgressHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.Completed:

                form.RemoveCompletedHandler(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.StateChanged:

                form.RemoveStateChanged(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.EngineStarted:

                form.RemoveEngineStarted(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.EngineStopped:

                form.RemoveEngineStopped(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.ResponsesLoaded:

                form.RemoveResponsesLoaded(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.ResponsesCleared:

                form.RemoveResponsesCleared(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.ConditionsChanged:

                form.RemoveConditionsChanged(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.EffectsChanged:

                // Exact, case-sensitive text match: "Main" against "main" fails and the trigger
                // keeps waiting.
                if (data.ToString() != this.ExpectedValue.ToString())

                {

                    return;

                }

                form.RemoveEffectsChanged(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.TriggersChanged:

                if (data.ToString() != this.ExpectedValue.ToString())

                {

                    return;

                }

                form.RemoveTriggersChanged(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.ResponseAdded:

                // data and ExpectedValue must both be object[] with at least two elements;
                // otherwise the cast throws InvalidCastException or the index throws
                // IndexOutOfRangeException.
                r = (object[])data;

                o = (object[])this.ExpectedValue;

                // Only the first two elements are compared, as text, and both must match. r =
                // {"hi", 3} and o = {"hi", "3"} match because 3 prints as "3"; anything past index
                // 1 is ignored.
                if (r[0].ToString() != o[0].ToString() || r[1].ToString() != o[1].ToString())

                {

                    return;

                }

                form.RemoveResponseAdded(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.ResponseRemoved:

                if (data.ToString() != this.ExpectedValue.ToString())

                {

                    return;

                }

                form.RemoveResponseRemoved(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.VariableAdded:

                if (data.ToString() != this.ExpectedValue.ToString())

                {

                    return;

                }

                form.RemoveVariableAdded(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.VariableRemoved:

                // Same two-element text rule as ResponseAdded.
                r = (object[])data;

                o = (object[])this.ExpectedValue;

                if (r[0].ToString() != o[0].ToString() || r[1].ToString() != o[1].ToString())

                {

                    return;

                }

                form.RemoveVariableRemoved(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.BotAdded:

                if (data.ToString() != this.ExpectedValue.ToString())

                {

                    return;

                }

                form.RemoveBotAdded(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.BotGroupChanged:

                if (data.ToString() != this.ExpectedValue.ToString())

                {

                    return;

                }

                form.RemoveBotGroupChanged(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.ResponseSelected:

                // Same pair rule as ResponseAdded.
                r = (object[])data;

                o = (object[])this.ExpectedValue;

                if (r[0].ToString() != o[0].ToString() || r[1].ToString() != o[1].ToString())

                {

                    return;

                }

                form.RemoveResponseSelected(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.ResponseEdited:

                // ResponseEdited uses the same pair rule; a match removes only the ResponseEdited
                // subscription.
                r = (object[])data;

                o = (object[])this.ExpectedValue;

                if (r[0].ToString() != o[0].ToString() || r[1].ToString() != o[1].ToString())

                {

                    return;

                }

                form.RemoveResponseEdited(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.DirtyChanged:

                // Compared by text, so a bool true only matches an ExpectedValue whose text is
                // "True", not "true".
                if (data.ToString() != this.ExpectedValue.ToString())

                {

                    return;

                }

                form.RemoveDirtyChanged(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.StatusMessageChanged:

                if (data.ToString() != this.ExpectedValue.ToString())

                {

                    return;

                }

                form.RemoveStatusMessageChanged(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.ErrorMessageChanged:

                if (data.ToString() != this.ExpectedValue.ToString())

                {

                    return;

                }

                form.RemoveErrorMessageChanged(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.DescriptionChanged:

                // Compared as booleans rather than text. Convert.ToBoolean turns null into false,
                // nonzero numbers into true, and "true"/"False" strings into booleans without
                // regard to case, so data 1 matches ExpectedValue "True". A string such as "yes"
                // throws FormatException.
                if (Convert.ToBoolean(data) != Convert.ToBoolean(this.ExpectedValue))

                {

                    return;

                }

                form.RemoveDescriptionChanged(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.TitleChanged:

                if (data.ToString() != this.ExpectedValue.ToString())

                {

                    return;

                }

                form.RemoveTitleChanged(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.BotGroupAdded:

                if (data.ToString() != this.ExpectedValue.ToString())

                {

                    return;

                }

                form.RemoveBotGroupAdded(new MainForm.ActionCallback(this.Evaluate));

                break;

            case TriggerType.FileNameChanged:

                if (data.ToString() != this.ExpectedValue.ToString())

                {

                    return;

                }

                form.RemoveFileNameChanged(new MainForm.ActionCallback(this.Evaluate));

                break;

        }

        // Reached only after a match and an unsubscribe. With no configuration panel the trigger
        // is spent but does nothing.
        if (Program.TutorialWindow != null)

        {

            // HideFrame runs first on every firing, before the button and checkbox are touched.
            Program.TutorialWindow.HideFrame();

            // nextButton is enabled on every firing, whichever branch follows.
            Program.TutorialWindow.nextButton.Enabled = true;

            // autoNextBox.Checked picks the reaction: run the actions now, or only make nextButton
            // blink instead of running them.
            if (Program.TutorialWindow.autoNextBox.Checked)

            {

                // Called with null for both sender and event args, as if an event handler were
                // invoked directly.
                Program.TutorialWindow.NextStep(null, null);

            }

            else

            {

                Program.TutorialWindow.nextButton.Blink();

            }

        }

    }
}
