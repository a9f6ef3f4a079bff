/*
 * Runs the QueryViewer conversion command end to end against a KB kept as a JSON file, and checks
 * both what it prints and what it saves. Each test writes a KB with the old query-parameters SDT,
 * the new one, or neither, plus a web panel holding a QueryViewer control. Convert then makes that
 * file the current model, checks that the command is enabled, runs it and captures the console.
 * Object reads the file again afterwards. The cases are a first run, a second run over converted
 * output, a KB without the old SDT, and an export file that cannot be found.
 */
using System;
using System.IO;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.GXplorer.UserControls.QueryViewer.Conversion;
using Newtonsoft.Json.Linq;
using Xunit;
using static Kb;

public class ConversionTests
{
	/// <summary>
	/// The Type guids equal the SDT class's Guid attribute and SDT.ItemType, so these give a
	/// reference to an SDT collection and to its item once {0} is filled with an id.
	/// </summary>
	private const string Collection = "<StructureTypeReference><Type>447527b5-9210-4523-898b-5dccb17be60a</Type><Id>{0}</Id></StructureTypeReference>";
	private const string Item = "<StructureTypeReference><Type>b5e38b4f-1a0b-4b2e-9c8d-1e3f5a7c9d20</Type><Id>{0}</Id></StructureTypeReference>";
	/// <summary>
	/// The control uses the old property names Query, QueryName and QueryType, and the events read
	/// QV1.QueryName and assign QV1.QueryType. The first two variables are typed by the SDT with id
	/// 1 and its item with id 2, which match OldSdt's id and itemId.
	/// </summary>
	private const string Panel = @"{ type: 'WebPanel', name: 'Sales',
		form: [ { type: 'Text', properties: { Caption: 'Sales' } },
			{ type: 'UserControl', properties: { UserControlType: 'QueryViewer', ControlName: 'QV1', Query: 'SalesByMonth', QueryName: 'SalesByMonth', QueryType: 'Query', Width: '100%' } } ],
		events: 'Event Start\n  &Name = QV1.QueryName\n  QV1.QueryType = 1\nEndEvent',
		variables: [ { name: 'Parameters', type: 'Structure', customType: '" + "<StructureTypeReference><Type>447527b5-9210-4523-898b-5dccb17be60a</Type><Id>1</Id></StructureTypeReference>" + @"' },
			{ name: 'Parameter', type: 'Structure', customType: '" + "<StructureTypeReference><Type>b5e38b4f-1a0b-4b2e-9c8d-1e3f5a7c9d20</Type><Id>2</Id></StructureTypeReference>" + @"' },
			{ name: 'Name', type: 'Character' } ] }";
	/// <summary>
	/// The SDT named QueryParameters; its id 1 and itemId 2 are the targets of the Panel variables.
	/// </summary>
	private const string OldSdt = "{ type: 'SDT', name: 'QueryParameters', id: 1, itemId: 2 }";

	/// <summary>Runs the command on the KB file as the IDE does; gives what the output window showed.</summary>
	private static string Convert(string file)
	{
		// The model is set before the package is created and initialized, so the command works on
		// this file.
		UIServices.KB.CurrentModel = KBModel.Open(file);
		QueryViewerConversionPackage package = new QueryViewerConversionPackage();
		package.Initialize(null);
		CommandKey key = new CommandKey(typeof(QueryViewerConversionPackage).GUID, "InspectAndConvert");
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			CommandStatus status = new CommandStatus();
			// Both the state query and Exec go through the first command target with the same key,
			// and the command must report Enabled before it is run.
			Assert.True(package.CommandTargets[0].QueryState(key, new CommandData(), ref status));
			Assert.Equal(CommandState.Enabled, status.State);
			Assert.True(package.CommandTargets[0].Exec(key, new CommandData()));
		}
		finally
		{
			// This is done in finally, so a failed assert cannot leave later tests writing into
			// the StringWriter.
			Console.SetOut(console);
		}
		return output.ToString();
	}

	private static JObject Object(string file, string name)
	{
		// The file is parsed fresh, so this sees what saving wrote. The first object with the name
		// is returned, or null when there is none.
		foreach (JObject json in JObject.Parse(File.ReadAllText(file))["objects"])
			if ((string)json["name"] == name)
				return json;
		return null;
	}

	[Fact]
	public void ConvertsAndSavesAQueryViewerPanel()
	{
		string file = Write("{ objects: [ " + OldSdt + ", " + Panel + " ] }");
		string output = Convert(file);
		Assert.Contains("Importing new SDTs Objects successful", output);
		Assert.Contains("WebPanel: Salesconversion finished successful", output);
		JObject panel = Object(file, "Sales");
		// Query, QueryName and QueryType are expected as Object, ObjectName and ObjectType with
		// the same values, and Width is kept.
		Assert.Equal(JObject.Parse("{ UserControlType: 'QueryViewer', ControlName: 'QV1', Width: '100%', Object: 'SalesByMonth', ObjectName: 'SalesByMonth', ObjectType: 'Query' }"),
			panel["form"][1]["properties"]);
		// The read of QueryName becomes ObjectName, and the assignment to QueryType is turned into
		// a comment rather than renamed.
		Assert.Equal("Event Start\n  &Name = QV1.ObjectName\n  //QV1.ObjectType = 1\nEndEvent", (string)panel["events"]);
		// Both variables are now typed by ids 9001 and 9002 in place of 1 and 2, which are the ids
		// this test expects the imported SDT and its item to get.
		Assert.Equal(string.Format(Collection, 9001), (string)panel["variables"][0]["customType"]);
		Assert.Equal(string.Format(Item, 9002), (string)panel["variables"][1]["customType"]);
		Assert.NotNull(Object(file, "QueryViewerParameters"));
	}

	[Fact]
	public void AConvertedPanelIsNotSavedAgain()
	{
		string file = Write("{ objects: [ " + OldSdt + ", " + Panel + " ] }");
		Convert(file);
		// The text after the first run is kept so the second run can be shown to leave the file
		// byte for byte the same.
		string converted = File.ReadAllText(file);
		string output = Convert(file);
		Assert.Contains("New SDTs already exist, import is not necessary", output);
		Assert.Contains("WebPanel: Sales not been converted", output);
		Assert.Equal(converted, File.ReadAllText(file));
	}

	[Fact]
	public void WithoutTheOldSdtVariablesKeepTheirTypes()
	{
		// Only the new SDT exists here (id 5, item 6), so the import is skipped and there is no
		// old SDT to retype from.
		string file = Write("{ objects: [ { type: 'SDT', name: 'QueryViewerParameters', id: 5, itemId: 6 }, " + Panel + " ] }");
		string output = Convert(file);
		Assert.Contains("New SDTs already exist, import is not necessary", output);
		Assert.Contains("QueryParameter SDT does not exist", output);
		JObject panel = Object(file, "Sales");
		Assert.Equal(string.Format(Collection, 1), (string)panel["variables"][0]["customType"]);
		Assert.Equal("SalesByMonth", (string)panel["form"][1]["properties"]["Object"]);
	}

	[Fact]
	public void AMissingExportFileIsLoggedAndTheCommandGoesOn()
	{
		// This is the export the command imports from, found under the test's base directory. It
		// is moved aside to make the import fail and is put back in finally.
		string export = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserControls", "QueryViewer", "queryviewertypes.xpz");
		File.Move(export, export + ".away");
		try
		{
			string file = Write("{ objects: [ " + OldSdt + ", " + Panel + " ] }");
			string output = Convert(file);
			Assert.Contains("error: Importing new SDTs Objects failed", output);
			Assert.Contains("error: QueryViewerParameter SDT does not exist", output);
			// The events are still converted even though both the import and the SDT lookup report
			// errors.
			Assert.Equal("Event Start\n  &Name = QV1.ObjectName\n  //QV1.ObjectType = 1\nEndEvent", (string)Object(file, "Sales")["events"]);
		}
		finally
		{
			File.Move(export + ".away", export);
		}
	}
}
