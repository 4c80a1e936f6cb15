/*
 * Tests the OFML console's view model and its method manager against the in-memory stub scene. For
 * each test the constructor clears the objects named "cj…", builds the desk "cjDesk" at (1, 2, 3)
 * with the member Color "@red", and clears the stored methods. It then builds the log, licence
 * manager and document space from one console plug-in, makes the desk the current article and
 * raises ArticleSelected. CreateConsole builds the view model without its WPF-dependent tail.
 * Tests run commands through ExecuteOfmlCommand and check the log text, the command history and
 * direct calls. The method tests add, edit, export and import method signatures through
 * MethodManager and MethodSignaturesIO.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using BRAMETRA.Ofml;
using BRAMETRA.X3gPlugin.OfmlConsole;
using BRAMETRA.X3gPlugin.OfmlConsole.IO;
using BRAMETRA.X3gPlugin.OfmlConsole.Licensing;
using BRAMETRA.X3gPlugin.OfmlConsole.Localization;
using BRAMETRA.X3gPlugin.OfmlConsole.Logging;
using BRAMETRA.X3gPlugin.OfmlConsole.OfmlMethods;
using BRAMETRA.X3gPlugin.OfmlConsole.Planner.Scene;
using BRAMETRA.X3gPlugin.OfmlConsole.Properties;
using BRAMETRA.X3gPlugin.OfmlConsole.ViewModels;
using X3g.Plugin;
using X3g.Plugin.Articles;
using Xunit;
using Plugin = BRAMETRA.X3gPlugin.OfmlConsole.OfmlConsole;

namespace OfmlConsole.Tests
{
    /// <summary>
    /// xUnit runs a collection with DisableParallelization apart from all others. Only this
    /// attribute counts here: its name is the one the Collection attribute on ConsoleJobTests uses,
    /// and the class body stays empty.
    /// </summary>
    [CollectionDefinition(nameof(ConsoleJobTests), DisableParallelization = true)]
    public class ConsoleJobsRunAlone
    {
    }

    // Alone: the scene (OfmlEval.Objects) and UserSettings.Default are shared with the other test classes.
    [Collection(nameof(ConsoleJobTests))]
    public class ConsoleJobTests
    {
        /// <summary>
        /// Through the using alias, Plugin here is the console plug-in class, not the stub base
        /// class; xUnit builds a new test class, and so a new plug-in, for every test.
        /// </summary>
        private readonly Plugin _Plugin = new Plugin();
        private readonly PluginLog _Log;
        private readonly LicenseManager _License;
        private readonly DocumentSpace _Doc;

        // Scene "cjDesk" (own names), plug-in parts built as X3gInitialize does, the desk selected.
        public ConsoleJobTests()
        {
            // Objects is static, so a desk from an earlier test would still be in the scene. The
            // keys are copied with ToList because removing from a Dictionary while enumerating it
            // throws InvalidOperationException.
            foreach (var name in OfmlEval.Objects.Keys.Where(x => x.StartsWith("cj")).ToList())
                OfmlEval.Objects.Remove(name);
            // With no father the desk is a root object; its position is what the planner test
            // reads back as "[1, 2, 3]".
            var desk = new OfmlObject("cjDesk", "::ofml::oi::OiPlElement") { Article = true, Position = new GeVec3f(1, 2, 3) };
            // The getColor method test reads this member back as "@red".
            desk.Members["Color"] = "@red";
            // The save-and-load test expects that no stored methods means
            // GetMethodSignaturesFromUserSettings gives null and the manager starts from the
            // embedded defaults.
            UserSettings.Default.Methods = string.Empty;
            // The log is built first because the licence manager and the document space both take
            // it.
            _Log = new PluginLog(_Plugin.X3gApp, _Plugin.Log);
            _License = new LicenseManager(_Plugin, _Log);
            _Doc = new DocumentSpace(_Plugin, _Log);
            ((ArticleManager)_Plugin.X3gArticles).CurrentInstance = new OfmlArticleInstance(desk);
            // The current article is set before ArticleSelected is raised. The tests then find the
            // desk as the document's current object: the prompt reads "cjDesk >" and
            // CurrentOfmlItemInstance answers for the desk.
            _Plugin.X3gEvent(EventType.ArticleSelected, null);
        }

        // The constructor's last steps (scope list view, history, settings events) name WPF types and throw
        // under Mono; the commands and fields the console uses are set before that.
        private OfmlConsoleDebugViewViewModel CreateConsole()
        {
            // GetUninitializedObject allocates the object without running a constructor, so the
            // instance survives a constructor that throws. It keeps whatever fields were set
            // before the throw.
            var vm = (OfmlConsoleDebugViewViewModel)FormatterServices.GetUninitializedObject(typeof(OfmlConsoleDebugViewViewModel));
            // Invoking the first public constructor on the existing object runs it on vm.
            // Reflection wraps the constructor's exception in TargetInvocationException, and only
            // a FileNotFoundException inside it is swallowed; any other failure fails the test.
            try { typeof(OfmlConsoleDebugViewViewModel).GetConstructors()[0].Invoke(vm, new object[] { _Plugin, _Doc, _License, _Log }); }
            catch (TargetInvocationException e) when (e.InnerException is FileNotFoundException) { }
            return vm;
        }

        [Fact]
        public void CommandOnCurrentObjectIsRefusedWithoutLicenceAndRunsBehindTheCheck()
        {
            var console = CreateConsole();
            // The padded command is expected back trimmed, both after the prompt in the log and as
            // the newest history entry.
            console.ExecuteOfmlCommand.Execute(" getName() ");

            Assert.Contains("cjDesk > getName()", console.LogOutput);
            // This licence manager has no login, so the console logs the not-licensed message
            // instead of running the call. The quoted name that getName would give must not
            // appear.
            Assert.Contains(Messages.PluginNotLicensedUsepConLogin, console.LogOutput);
            Assert.DoesNotContain("\"cjDesk\"", console.LogOutput);
            Assert.Equal(new[] { "getName()" }, console.CommandHistory.Take(1));
            // The input box is expected to be cleared after the run, and the refused command still
            // enters the history.
            Assert.Equal(string.Empty, console.OfmlCommand);

            // Behind the licence check the call itself works: the stub's getName answers with the
            // name in quotes.
            Assert.Equal("\"cjDesk\"", (string)_Doc.CurrentOfmlItemInstance.CommandObject.CallMethod(new OfmlExpression("getName()")));
        }

        [Fact]
        public void SlashCommandGoesToThePlannerAndEmptyCommandsAreNotRun()
        {
            var console = CreateConsole();
            // A leading slash sends the rest of the command to the planner, whose name replaces
            // the object's in the prompt.
            console.ExecuteOfmlCommand.Execute("/cjDesk.getPosition()");
            Assert.Contains($"{PlannerApp.PlannerName} > cjDesk.getPosition()", console.LogOutput);
            // The stub splits "cjDesk.getPosition" at its last dot, finds the desk, and calls
            // getPosition with no arguments. Each coordinate is written invariantly, so 1, 2, 3
            // becomes "[1, 2, 3]".
            Assert.Equal("[1, 2, 3]", (string)new PlannerApp().CallMethod(new OfmlExpression("cjDesk.getPosition()")));

            var history = console.CommandHistory.ToList();
            // The blank text and a lone slash with spaces both count as empty, since nothing is
            // left once the text is trimmed and the slash removed.
            foreach (var empty in new[] { "", "   ", " / " })
            {
                // The log is cleared first, so it must hold exactly the one message.
                console.ClearLogCommand.Execute(null);
                console.ExecuteOfmlCommand.Execute(empty);
                Assert.Equal(Messages.CannotExecuteEmptyCommand + Environment.NewLine, console.LogOutput);
            }
            // The slash command is already in this snapshot; the empty commands must not add to
            // it.
            Assert.Equal(history, console.CommandHistory);
        }

        [Fact]
        public void HistoryPutsNewestFirstDropsRepeatsTrimsAndDeletes()
        {
            var console = CreateConsole();
            // Worked case: cmd0 to cmd7 give cmd7 down to cmd1 at this size, with cmd0 dropped.
            // Running cmd3 again moves it to the front instead of adding a second entry, so seven
            // entries remain.
            console.MaxCommandHistorySize = 7;
            for (int i = 0; i < 8; i++)
                console.ExecuteOfmlCommand.Execute($"cmd{i}()");
            console.ExecuteOfmlCommand.Execute("cmd3()");

            var expected = new[] { "cmd3()", "cmd7()", "cmd6()", "cmd5()", "cmd4()", "cmd2()", "cmd1()" };
            Assert.Equal(expected, console.CommandHistory);
            // The delete command takes the command text and removes that entry.
            console.DeleteCommandFromHistoryCommand.Execute("cmd5()");
            Assert.Equal(expected.Where(x => x != "cmd5()"), console.CommandHistory);
            // The history is expected to be mirrored into the user settings collection; Cast is
            // needed there because that collection is not generic.
            Assert.Equal(console.CommandHistory, UserSettings.Default.OfmlConsole_CommandHistory.Cast<string>());
        }

        [Fact]
        public void LogKeepsTheLastLogSizeLines()
        {
            var console = CreateConsole();
            var size = console.LogOutputSize;
            // The old size is put back in finally, even when an assertion fails.
            try
            {
                // The getName run writes at least the prompt line and the refusal, and each empty
                // command writes one line. With a size of 2, only the two empty-command messages
                // are left.
                console.LogOutputSize = 2;
                console.ExecuteOfmlCommand.Execute("getName()");
                console.ExecuteOfmlCommand.Execute("");
                console.ExecuteOfmlCommand.Execute("");
                Assert.Equal(Messages.CannotExecuteEmptyCommand + Environment.NewLine + Messages.CannotExecuteEmptyCommand + Environment.NewLine, console.LogOutput);
            }
            finally
            {
                console.LogOutputSize = size;
            }
        }

        [Fact]
        public void MethodIsAddedEditedCalledOnTheCurrentObjectAndRemoved()
        {
            var methods = _Doc.MethodManager;
            var add = new OfmlConsoleEditMethodWindowViewModel { Name = "getColour", Group = "cj", Keywords = "colour paint" };
            // The keyword text is split at whitespace, giving "colour" and "paint".
            Assert.True(methods.AddSetting(add.Method));

            var edit = new OfmlConsoleEditMethodWindowViewModel(methods.GetSetting("getColour")) { Name = "getColor" };
            Assert.Equal("getColour", methods.GetSetting("getColour").Name); // the dialog works on a copy
            methods.GetSetting("getColour").CopyFrom(edit.Method);             // what OK in the edit dialog hands back
            // After CopyFrom the manager no longer knows the old name, so the rename is seen
            // through the lookup by name.
            Assert.False(methods.ContainsSetting("getColour"));
            var method = methods.GetSetting("getColor");
            Assert.Equal(new[] { "colour", "paint" }, method.Keywords);

            // getColor() matches no case in the stub's Call. The stub strips "get", finds the
            // member "Color" on the desk, and returns "@red" with no licence check on this path.
            Assert.Equal("@red", (string)_Doc.CurrentOfmlItemInstance.CommandObject.CallMethod(method.ToExpression()));
            Assert.True(methods.RemoveSetting("getColor"));
            Assert.False(methods.ContainsSetting("getColor"));
        }

        [Fact]
        public void EditDialogShowsTheMethodAndRefusesWhatCannotBeAdded()
        {
            var isA = _Doc.MethodManager.GetSetting("isA");
            // The keyword text "a b\na" splits at the space and the line break; the repeated "a"
            // is expected only once.
            var edit = new OfmlConsoleEditMethodWindowViewModel(isA) { Keywords = "a b\na" };
            Assert.Equal(new[] { "type" }, edit.Parameters.Select(x => x.Name));
            edit.Parameters[0].Name = "cls";
            // Renaming the parameter in the dialog changes only the dialog's copy; the manager's
            // isA keeps "type".
            Assert.Equal(new[] { "cls", "type" }, new[] { edit.Method.Parameters[0].Name, isA.Parameters[0].Name });
            Assert.Equal(new[] { "a", "b" }, edit.Method.Keywords);
            Assert.Equal("isA(Type)", edit.Method.ToExpression().Expression);
            Assert.Equal("setPropValue(@key, value)", _Doc.MethodManager.GetSetting("setPropValue").ToExpression().Expression);

            Assert.Equal("NewMethod", new OfmlConsoleEditMethodWindowViewModel().Name);
            Assert.False(_Doc.MethodManager.AddSetting(edit.Method));              // name already taken
            // A name of only blanks is expected to be refused with ArgumentNullException by the
            // time the expression is built.
            Assert.Throws<ArgumentNullException>(() => new OfmlConsoleEditMethodWindowViewModel { Name = " " }.Method.ToExpression());
        }

        // The add and edit commands as far as Mono goes: the dialog itself and the name check when it returns
        // (NameInputValidationRule, MessageBox) need WPF; the rows its grid adds and deletes reach the method handed back.
        [Fact]
        public void ParameterRowsOfTheEditDialogReachTheAddedAndEditedMethod()
        {
            var add = new OfmlConsoleEditMethodWindowViewModel { Name = "cjPaint" };
            add.Parameters.Add(new MethodParameter { Name = "colour" });
            add.Parameters.Add(new MethodParameter { Name = "coats", Type = DataType.Int });
            Assert.True(_Doc.MethodManager.AddSetting(add.Method));
            var method = _Doc.MethodManager.GetSetting("cjPaint");
            // An Int parameter appears with an "i_" prefix; one with no type set appears by its
            // bare name.
            Assert.Equal("cjPaint(colour, i_coats)", method.ToExpression().Expression);

            var edit = new OfmlConsoleEditMethodWindowViewModel(method);
            edit.Parameters.RemoveAt(0);
            method.CopyFrom(edit.Method);
            // Removing the first row in the dialog and copying the method back leaves only the Int
            // parameter in the stored method.
            Assert.Equal("cjPaint(i_coats)", method.ToExpression().Expression);
        }

        [Fact]
        public void MethodsSaveAndLoadThroughUserSettingsFilesAndTheEmbeddedDefaults()
        {
            // The constructor cleared the stored methods, so there is nothing to read and the
            // manager holds the defaults in their order.
            Assert.Null(MethodManager.GetMethodSignaturesFromUserSettings());
            Assert.Equal(_Doc.MethodManager.Settings.Select(x => x.Name), MethodManager.GetDefaultMethodSignatures().Select(x => x.Name));
            Assert.Contains("getName", _Doc.MethodManager.Settings.Select(x => x.Name));

            var saved = new MethodSignature("cjMove", new[] { new MethodParameter("to", DataType.Vector) { Description = "target" } })
            { ReturnType = DataType.Int, Group = "cj", Keywords = { "move" } };
            var file = Path.GetTempFileName();
            try
            {
                // cjVoid has no parameters and no return type, so the round trip must keep a
                // missing return type missing.
                MethodSignaturesIO.Export(file, new[] { saved, new MethodSignature("cjVoid") });
                // The file round trip runs file, then signatures, then setting text; a new
                // DocumentSpace then reads that text from the settings.
                UserSettings.Default.Methods = MethodSignaturesIO.Serialize(MethodSignaturesIO.Import(file));
                var loaded = new DocumentSpace(_Plugin, _Log).MethodManager.Settings.ToList();
                Assert.Equal(new[] { "cjMove", "cjVoid" }, loaded.Select(x => x.Name));
                Assert.Equal(saved.ToString(SignatureSchemaOptions.ShowParameterType | SignatureSchemaOptions.ShowReturnType),
                             loaded[0].ToString(SignatureSchemaOptions.ShowParameterType | SignatureSchemaOptions.ShowReturnType));
                Assert.Equal(new[] { "target", "cj", "move" }, new[] { loaded[0].Parameters[0].Description, loaded[0].Group, loaded[0].Keywords.Single() });
                Assert.Null(loaded[1].ReturnType);
            }
            finally
            {
                // Clearing Methods puts the shared settings back to the defaults for the other
                // tests.
                File.Delete(file);
                UserSettings.Default.Methods = string.Empty;
            }
        }
    }
}
