/*
 * The bot engine's response files: compiling a script into the six collections and writing it
 * back, the protected file, importing a YRB file, the menus of types, and the script's rules and
 * errors.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using telvevik.pikabot.botengine;
using telvevik.pikabot.botengine.conditions;
using telvevik.pikabot.botengine.conditions.botgroup;
using telvevik.pikabot.botengine.functions;
using telvevik.pikabot.botengine.ResponseFile;
using telvevik.pikabot.botengine.serialization;
using telvevik.pikabot.botengine.variables;
using Xunit;

/// <summary>
/// Every test compiles text with Responses.Load into a ResponseInfo and checks the result through
/// its collections, the objects its names resolve to, or ToString, which writes the model back as
/// script. A null CompileError means success, so Compile ends a test at the first failure, while
/// the error tests read the returned line and column instead. The shared Script is both input and
/// expected output, so one string covers compiling and writing. Protected files go through PBSRF,
/// YRB lists through YRBImporter, and the type menus through FriendlyNameManager.
/// </summary>
public class ResponseFileTests
{
    /// <summary>
    /// Written as the writer writes it, so writing the compiled model must give it back.
    /// </summary>
    private static readonly string Script = Lines(@"// Greets people who join
// and counts them
Integer ""Greeted"" = ""0"" Global;
Boolean ""Quiet"" = ""False"" Local button;

bot ""Bot 1"" [ username ""pika_one"", password ""se""""cret"", primary ""scs.msg.yahoo.com"", secondary """" ]
bot ""Bot 2"" [ username ""pika_two"", password """", primary """", secondary """" ]

botgroup ""Greeters"" [ ""Bot 1"", ""Bot 2"" ]

condition ""Someone joins"" = BotEvent [ ""User joins"" Contains """" ]
condition ""Is a greeter"" = BotInGroup [ ""Bot"" Equal ""Greeters"" ]
condition ""Not quiet"" = VariableCompare [ ""Variable"" Equal ""Quiet"", ""Value"" Equal ""False"" ]

effect ""Welcome"" = Message [ ""Say"" ""Hi, welcome!"", ""To"" """" ]
// Counts one more
effect ""Count"" = SetVariable [ ""Add"" ""Greeted"", ""Value"" ""1"" ]

trigger ""Greet"" = on [
    conditions [ ""Someone joins"", ""Is a greeter"", ""Not quiet"" ]
    effects [ ""Welcome"" 2.5, ""Count"" ]
]
");

    /// <summary>
    /// Folds CRLF to LF first, so existing pairs are not doubled, then expands every LF;
    /// "a\r\nb\nc" becomes "a\r\nb\r\nc", which makes a literal compare equal to the CRLF text the
    /// writer produces, whatever endings the source was saved with.
    /// </summary>
    private static string Lines(string text)
    {
        return text.Replace("\r\n", "\n").Replace("\n", "\r\n");
    }

    /// <summary>
    /// The order here is the order of every expected array in these tests; for Script that is 3, 2,
    /// 2, 1, 2, 1.
    /// </summary>
    private static int[] Counts(ResponseInfo info)
    {
        return new[] { info.Conditions.Count, info.Effects.Count, info.Variables.Count, info.Triggers.Count, info.Bots.Count, info.BotGroups.Count };
    }

    /// <summary>
    /// Uses the Legacy format with no invoker; the assert fails the calling test on any compile
    /// error, so callers only ever get a filled model.
    /// </summary>
    private static ResponseInfo Compile(string script)
    {
        ResponseInfo info = new ResponseInfo();
        Assert.Null(Responses.Load(null, script, info, Responses.ResponseFileFormat.Legacy, null));
        return info;
    }

    [Fact]
    public void ScriptCompilesIntoTheSixCollections()
    {
        ResponseInfo info = Compile(Script);
        Assert.Equal(new[] { 3, 2, 2, 1, 2, 1 }, Counts(info));
        // Names are resolved to objects: the group's members are the two Bot instances, and the
        // condition's parameter holds the BotGroup itself.
        Assert.Equal(new[] { info.Bots[0], info.Bots[1] }, ((BotGroup)info.BotGroups[0]).SelectedBots);
        // A doubled quote inside a quoted string reads as one, so se""cret in the script gives
        // se"cret.
        Assert.Equal("se\"cret", ((Bot)info.Bots[0]).Password);
        Variable quiet = (Variable)info.Variables[1];
        // The trailing word button sets PushButton, and Local sets the scope.
        Assert.True(quiet.PushButton);
        Assert.Equal(Variable.VariableScope.Local, quiet.Scope);
        Assert.Same(info.BotGroups[0], ((BotGroupCondition)info.Conditions[1]).Parameters[0].Value);
        // The parameter's Values holds both declared variables, in declaration order.
        Assert.Equal(new object[] { info.Variables[0], quiet }, ((Condition)info.Conditions[2]).Parameters[0].Values);
        Trigger greet = (Trigger)info.Triggers[0];
        Assert.Equal(info.Conditions, greet.ConStatements.Select(s => (Response)s.Condition));
        Assert.Same(info.Effects[0], greet.EffStatements[0].Effect);
        // A number after an effect's name is its delay in seconds; with none the delay is zero.
        Assert.Equal(TimeSpan.FromSeconds(2.5), greet.EffStatements[0].Delay.Time);
        Assert.Equal(TimeSpan.Zero, greet.EffStatements[1].Delay.Time);
        // The two lines at the top attach to the first statement, joined by CRLF, with "//" and
        // one following space dropped.
        Assert.Equal("Greets people who join\r\nand counts them", info.Variables[0].Comments);
        Assert.Same(info, info.Effects[1].Info);
    }

    [Fact]
    public void MistakeIsReportedAtItsPlaceAndLoadsNothing()
    {
        ResponseInfo info = Compile(Script);
        // The first line is valid and the second fails at the operator Has, at 1-based column 43.
        CompileError error = Responses.Load(null, Lines("Integer \"Greeted\" = \"0\" Global;\ncondition \"c\" = BotEvent [ \"Chat message\" Has \"hi\" ]\n"), info, Responses.ResponseFileFormat.Client, null);
        Assert.Equal(2, error.Line);
        Assert.Equal(43, error.Column);
        Assert.StartsWith("Line 2, column 43: ", error.ToString());
        // A failed load leaves the existing model exactly as it was, even though part of the text
        // compiled.
        Assert.Equal(Script, info.ToString());
    }

    [Fact]
    public void WrittenScriptCompilesToTheSameModel()
    {
        string written = Compile(Script).ToString();
        Assert.Equal(Script, written);
        ResponseInfo again = Compile(written);
        Assert.Equal(Script, again.ToString());
        // Comments survive the round trip, as on the Count effect.
        Assert.Equal("Counts one more", again.Effects[1].Comments);
    }

    [Fact]
    public void ProtectedFileOpensWithItsPasswordOrToRunOnly()
    {
        MemoryStream file = new MemoryStream();
        // Saved with a password, the file is text that plain Load rejects below.
        new PBSRF(file, Compile(Script), null).Save("secret");
        string text = Encoding.UTF8.GetString(file.ToArray());

        ResponseInfo info = new ResponseInfo();
        Assert.NotNull(Responses.Load(null, text, info, Responses.ResponseFileFormat.Current, null));
        // A wrong password gives an error and loads nothing, so info is still empty.
        Assert.NotNull(new PBSRF(null, info, null).Load(null, text, "wrong"));
        Assert.Equal(string.Empty, info.ToString());

        // With a null password the model is filled, yet a non-null result is still returned.
        Assert.NotNull(new PBSRF(null, info, null).Load(null, text, null));
        Assert.Equal(Script, info.ToString());

        info = new ResponseInfo();
        Assert.Null(new PBSRF(null, info, null).Load(null, text, "secret"));
        Assert.Equal(Script, info.ToString());

        file = new MemoryStream();
        // An empty password writes a file that plain Load accepts without error.
        new PBSRF(file, info, null).Save("");
        info = new ResponseInfo();
        Assert.Null(Responses.Load(null, Encoding.UTF8.GetString(file.ToArray()), info, Responses.ResponseFileFormat.Current, null));
        Assert.Equal(Script, info.ToString());
        // Loading the same script again into the filled info is expected to give an error.
        Assert.NotNull(Responses.Load(null, Script, info, Responses.ResponseFileFormat.Current, null));
    }

    [Fact]
    public void YrbFileImportsItsBotsIntoOneGroup()
    {
        ResponseInfo info = Compile(Script);
        Conditions conditions = info.Conditions;
        Effects effects = info.Effects;
        Triggers triggers = info.Triggers;
        Variables variables = info.Variables;
        Bots bots = info.Bots;
        BotGroups botGroups = info.BotGroups;
        // The collections are passed by ref; the first line splits at its first colon only, so the
        // password keeps "pass:word".
        YRBImporter.Import(null, new[] { "alice:pass:word", "", " bob ", "alice:other" }, ref conditions, ref effects, ref triggers, ref variables, ref bots, ref botGroups, null, "primary.example", "secondary.example");

        Assert.Same(info.Bots, bots);
        // Conditions, effects, variables and triggers are emptied; the blank line is skipped, "
        // bob " is trimmed, and the second alice is dropped, leaving two bots in one group.
        Assert.Equal(new[] { 0, 0, 0, 0, 2, 1 }, Counts(info));
        Bot alice = (Bot)bots[0];
        Assert.Equal(new[] { "alice", "pass:word", "primary.example", "secondary.example" }, new[] { alice.Username, alice.Password, alice.PrimaryServer, alice.SecondaryServer });
        Assert.Equal(new[] { "bob", "" }, new[] { ((Bot)bots[1]).Name, ((Bot)bots[1]).Password });
        Assert.Equal(new[] { alice, bots[1] }, ((BotGroup)botGroups[0]).SelectedBots);
    }

    [Fact]
    public void MenusListTheTypesTheirTextsMake()
    {
        ResponseTreeNode tree = FriendlyNameManager.GenerateTree(typeof(Condition));
        // One leaf per condition type name, each with no children.
        Assert.Equal(FriendlyNameManager.GetTypeNames(typeof(Condition)).Length, tree.Nodes.Count);
        ResponseInfo info = Compile(Script);
        foreach (ResponseTreeNode node in tree.Nodes)
        {
            Assert.Empty(node.Nodes);
            // The friendly text of each leaf's type builds a condition of exactly that type, named
            // from the first argument.
            Condition condition = Condition.FromFriendlyText(FriendlyNameManager.GetFriendlyText(node.Type), new object[] { "c", info });
            Assert.IsType(node.Type, condition);
            Assert.Equal("c", condition.Name);
        }
        // Text that matches no type gives null.
        Assert.Null(Condition.FromFriendlyText("no such text", new object[] { "c", info }));
        // The bot group condition's parameter offers the groups present in info.
        Assert.Equal(new object[] { info.BotGroups[0] }, Condition.FromFriendlyText("The bot is in a bot group", new object[] { "c", info }).Parameters[0].Values);
        Assert.Equal("$Random(min, max)", Function.FromFriendlyText("Random number").GetSignature());
    }

    [Fact]
    public void CompilingOnAWorkerFillsTheCollectionsOnTheInvokersThread()
    {
        ResponseInfo info = new ResponseInfo();
        Invoker invoker = new Invoker();
        Assert.Null(Responses.Load(null, Script, info, Responses.ResponseFileFormat.Client, invoker));
        // Load given an invoker is expected to call Invoke exactly once, and the model is complete
        // afterwards.
        Assert.Equal(1, invoker.Calls);
        Assert.Equal(Script, info.ToString());
    }

    /// <summary>
    /// Claims every call needs marshalling, runs each Invoke at once on the calling thread and
    /// counts it; only the synchronous path is supported.
    /// </summary>
    private sealed class Invoker : ISynchronizeInvoke
    {
        public int Calls;

        public bool InvokeRequired
        {
            get { return true; }
        }

        public object Invoke(Delegate method, object[] args)
        {
            Calls++;
            return method.DynamicInvoke(args);
        }

        public IAsyncResult BeginInvoke(Delegate method, object[] args)
        {
            throw new NotSupportedException();
        }

        public object EndInvoke(IAsyncResult result)
        {
            throw new NotSupportedException();
        }
    }

    [Fact]
    public void CommentsAreTheLinesRightAboveAStatement()
    {
        ResponseInfo info = Compile(Lines(@"// file header

//first
//  second
bot ""a"" [ ] // after code
bot ""b"" [
    // inside
]
// lost

bot ""c"" [ ]"));
        // A comment attaches only when it sits right above a statement: the header is cut off by a
        // blank line, one space is dropped from "//  second", and b and c get nothing from the
        // trailing comment, the one inside brackets, or the one followed by a blank line.
        Assert.Equal(new[] { "first\r\n second", "", "" }, info.Bots.Select(b => b.Comments));
    }

    [Fact]
    public void MarkCaseQuotesAndOrderAreFree()
    {
        // A leading byte order mark is skipped, keywords and operators match in any case, a
        // trigger may name a condition declared later, off disables the trigger, and boundary is a
        // third scope.
        ResponseInfo info = Compile("\uFEFFTRIGGER \"t\" = OFF [ CONDITIONS [ \"say \"\"hi\"\"\" ] EFFECTS [ ] ]\r\nCondition \"say \"\"hi\"\"\" = botevent [ \"Chat message\" contains \"hi\" ]\r\ntext \"v\" = \"\" boundary;");
        Trigger trigger = (Trigger)info.Triggers[0];
        Assert.False(trigger.Enabled);
        Assert.Same(info.Conditions[0], trigger.ConStatements[0].Condition);
        Assert.Equal("say \"hi\"", info.Conditions[0].Name);
        Assert.Equal(ConditionOperatorType.Contains, ((telvevik.pikabot.botengine.conditions.parameters.ConditionParameter)((Condition)info.Conditions[0]).Parameters[0]).conditionOperator);
        Assert.Equal(Variable.VariableScope.Boundary, ((Variable)info.Variables[0]).Scope);
    }

    /// <summary>
    /// Columns are 1-based: the missing semicolon after Global is reported at 21, just past the
    /// end; the third line's duplicate bot name fails while a bot group named "a" does not; the
    /// extra parameter fails at its opening quote, column 53.
    /// </summary>
    [Theory]
    [InlineData("bot \"a [ ]", 1, 5)]
    [InlineData("bot \"a\" [ ] #", 1, 13)]
    [InlineData("robot \"a\" [ ]", 1, 1)]
    [InlineData("Text \"v\" = \"\" Global", 1, 21)]
    [InlineData("Text \"v\" = \"\" Everywhere;", 1, 15)]
    [InlineData("bot \"a\" [ nickname \"n\" ]", 1, 11)]
    [InlineData("bot \"\" [ ]", 1, 5)]
    [InlineData("bot \"a\" [ ]\nbotgroup \"a\" [ ]\nbot \"a\" [ ]", 3, 5)]
    [InlineData("condition \"c\" = Nothing [ ]", 1, 17)]
    [InlineData("condition \"c\" = BotEvent [ \"Chat message\" Like \"\" ]", 1, 43)]
    [InlineData("condition \"c\" = BotEvent [ \"Chat message\" Equal \"\", \"Extra\" Equal \"\" ]", 1, 53)]
    [InlineData("Boolean \"b\" = \"False\" Global;\ncondition \"c\" = IntegerChanges [ \"Goes up\" Equal \"b\" ]", 2, 50)]
    [InlineData("trigger \"t\" = maybe [ ]", 1, 15)]
    [InlineData("trigger \"t\" = on [ conditions [ ] effects [ \"e\" 1.2.3 ] ]", 1, 49)]
    [InlineData("botgroup \"g\" [ \"nobody\" ]", 1, 16)]
    public void ErrorsPointAtTheirPlace(string script, int line, int column)
    {
        CompileError error = Responses.Load(null, script, new ResponseInfo(), Responses.ResponseFileFormat.Legacy, null);
        // Line and column are joined into one string so a failure shows both.
        Assert.Equal(line + ", " + column, error.Line + ", " + error.Column);
    }
}
