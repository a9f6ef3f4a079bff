/*
 * Acts as the host for the part assemblies: it loads a part by file path or assembly name, creates
 * its classes by reflection, calls them and prints what they return. Main picks one of five
 * commands by the first argument. "resolve" fills a PropertyManager from Name=Value pairs and
 * prints every rule a resolver factory gives for one property. "css" writes a theme style through
 * a serializer. "convert" runs the conversion package's InspectAndConvert command, "resize"
 * invokes a static method of GxImgResize, and "sdt" builds an SDT and prints its JSON, XML and
 * REST forms. Resolve and Css set the shared model field, and Value and Text read it to turn
 * object names into references and back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Properties;
using Jalnora.Genexus.Common.CustomTypes;
using Jalnora.Genexus.Common.Objects.Themes;
using Jalnora.Genexus.Common.Services;
using Jayrock.Json;

/// <summary>
/// Does the host's part: creates the parts' classes by type name, as the IDE and the generated
/// programs do, and calls them on the input given on the command line.
/// </summary>
public static class Program
{
	private const string Usage = @"usage:
  resolve <part assembly> <factory type name> <property> [--value V] [--kb FILE] [--set V] [Name=Value ...]
  css <part assembly> <serializer type name> <KB file> <theme> <style> [--designer]
  convert <KB file>
  resize <Compactar|SalvarResize|SalvarResizeMax|SalvarResizeMin> <source> <destination> [width height]
  sdt <part assembly> <type name> [Member=Value | Group.Member=Value ...] | --rest FILE";

	/// <summary>
	/// Stays null in resolve unless --kb is given, and Sdt never sets it; Convert puts its model
	/// into UIServices.KB instead.
	/// </summary>
	private static KBModel model;

	public static int Main(string[] args)
	{
		// Only array indexing past the end is caught here, which is what a command given too few
		// arguments raises; any other exception ends the program.
		try
		{
			switch (args.Length > 0 ? args[0] : "")
			{
				case "resolve": Resolve(args); return 0;
				case "css": Css(args); return 0;
				case "convert": Convert(args[1]); return 0;
				case "resize": Resize(args); return 0;
				case "sdt": Sdt(args); return 0;
			}
			Console.Error.WriteLine(Usage);
		}
		catch (IndexOutOfRangeException)
		{
			Console.Error.WriteLine(Usage);
		}
		// Exit code 2 means the usage was printed; every command that completes returns 0.
		return 2;
	}

	/// <summary>A part, by its file or by its assembly name.</summary>
	private static Assembly Load(string assembly)
	{
		// A path that exists is loaded from the file; anything else is taken as an assembly name,
		// such as "009_part".
		return File.Exists(assembly) ? Assembly.LoadFrom(assembly) : Assembly.Load(assembly);
	}

	private static object Create(string assembly, string typeName, params object[] args)
	{
		// The true argument makes an unknown type name throw rather than give null.
		Type type = Load(assembly).GetType(typeName, true);
		// NonPublic lets constructors that are not public be used; args must match one
		// constructor's parameters.
		return Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);
	}

	/// <summary>
	/// Takes the first occurrence of the flag and its value out of the list, so that only
	/// Name=Value pairs are left. For example, ["A=1","--kb","k.json"] gives "k.json" and leaves
	/// ["A=1"]. Returns null when the flag is absent.
	/// </summary>
	private static string Option(List<string> args, string name)
	{
		int i = args.IndexOf(name);
		if (i < 0)
			return null;
		string value = args[i + 1];
		args.RemoveRange(i, 2);
		return value;
	}

	/// <summary>A value as the property grid holds it: NONE is the empty attribute, an Object names a KB object.</summary>
	private static object Value(string name, string text)
	{
		if (text == "NONE")
			return AttributeVariableReference.NONE;
		// This needs a loaded model. An unknown object name throws, because KBObjectReference
		// reads the key of the object that was found. Without a model the text stays a string.
		if (model != null && (name == "Object" || name.EndsWith("_Object")))
			return new KBObjectReference(model.Get(text));
		return text;
	}

	private static Dictionary<string, string> Snapshot(PropertyManager bag)
	{
		// Values are stored as text, so a before/after comparison compares references by object
		// name and not by instance.
		return bag.GetProperties().Cast<PropertyDescriptor>().ToDictionary(p => p.Name, p => Text(p.GetValue(bag)));
	}

	private static string Text(object value)
	{
		// Reference comparison against the single NONE instance.
		if (value == AttributeVariableReference.NONE)
			return "NONE";
		if (value is KBObjectReference)
			return ((KBObjectReference)value).GetKBObject(model).Name;
		return value == null ? "null" : value.ToString();
	}

	private static void Line(string kind, IResolver resolver, Func<object> rule)
	{
		string answer;
		try
		{
			// The rule lambdas dereference the resolver, so a missing resolver has to print "none"
			// without calling them.
			answer = resolver == null ? "none" : Text(rule());
		}
		catch (Exception e)
		{
			// GetBaseException unwraps nested exceptions to the innermost one. Printing its
			// message instead of rethrowing lets the remaining rules still print.
			answer = e.GetBaseException().Message;
		}
		Console.WriteLine(kind + ": " + answer);
	}

	private static void Resolve(string[] arguments)
	{
		// Everything after the property name; the options are taken out next.
		List<string> args = arguments.Skip(4).ToList();
		IResolverFactory factory = (IResolverFactory)Create(arguments[1], arguments[2]);
		string property = arguments[3];
		string value = Option(args, "--value");
		string kb = Option(args, "--kb");
		string set = Option(args, "--set");
		// The model has to be set before the pairs are parsed, because Value uses it to resolve
		// Object names.
		model = kb == null ? null : KBModel.Open(kb);
		PropertyManager bag = new PropertyManager();
		if (model != null)
			bag.SetPropertyValue("Model", model);
		foreach (string pair in args)
		{
			// The pair is split at the first '=', so "Title=a=b" gives the name Title and the
			// value "a=b". A pair without '=' gives -1 here, and Substring then throws.
			int equals = pair.IndexOf('=');
			bag.SetPropertyValue(pair.Substring(0, equals), Value(pair.Substring(0, equals), pair.Substring(equals + 1)));
		}

		// Each getter may return null when the factory has no rule of that kind for the property;
		// Line prints "none" in that case.
		IVisibleResolver visible = factory.GetVisibleResolver(property);
		IReadOnlyResolver readOnly = factory.GetReadOnlyResolver(property);
		IApplyResolver apply = factory.GetApplyResolver(property);
		IDefaultResolver defaultValue = factory.GetDefaultResolver(property);
		IValidResolver valid = factory.GetValidResolver(property);
		Line("visible", visible, () => visible.IsVisible(bag));
		Line("read-only", readOnly, () => readOnly.IsReadOnly(bag));
		Line("applicable", apply, () => apply.IsApplicable(bag));
		// When GetDefaultValue returns false, "none" is printed instead of the value.
		Line("default", defaultValue, () => { object result; return defaultValue.GetDefaultValue(bag, out result) ? result : "none"; });
		// Without --value, IsValid is called with null. A given value is converted by Value under
		// the property's own name.
		Line("valid", valid, () => valid.IsValid(bag, value == null ? null : Value(property, value)));
		// Joins the dependencies of every non-null resolver, treats a null array as empty and
		// removes duplicates. A field resolver serving both visible and valid therefore lists its
		// attribute once.
		IEnumerable<string> dependencies = new IResolver[] { visible, readOnly, apply, defaultValue, valid }
			.Where(r => r != null).SelectMany(r => r.GetDependencies() ?? new string[0]).Distinct();
		Console.WriteLine("dependencies: " + (dependencies.Any() ? string.Join(", ", dependencies) : "none"));

		if (set != null)
		{
			// The snapshot is taken before the set, so both the new value and any changes the
			// handler makes show up below.
			Dictionary<string, string> before = Snapshot(bag);
			bag.SetPropertyValue(property, Value(property, set));
			IAfterSetValueHandler handler = factory.GetOnAfterSetValueHandler(property);
			if (handler != null)
				handler.OnAfterSetValueHandler(bag, new PropertyValueChangedArgs());
			// Only keys present after the set are walked, so a key the handler removed is never
			// reported.
			foreach (KeyValuePair<string, string> after in Snapshot(bag))
				if (!before.ContainsKey(after.Key) || before[after.Key] != after.Value)
					Console.WriteLine("changed: " + after.Key + " = " + after.Value);
		}
	}

	private static void Css(string[] args)
	{
		model = KBModel.Open(args[3]);
		// A name that is not in the KB gives null, and GetStyle then throws; an object that is not
		// a Theme fails the cast.
		Theme theme = (Theme)model.Get(args[4]);
		ThemeStyle style = theme.GetStyle(args[5]);
		if (style == null)
			throw new ArgumentException("no style " + args[5] + " in theme " + args[4]);
		IControlThemeStyleSerializer serializer = (IControlThemeStyleSerializer)Create(args[1], args[2]);
		StringWriter css = new StringWriter();
		// --designer counts wherever it appears among the arguments.
		serializer.WriteCss(style, css, args.Contains("--designer"));
		Console.Write(css);
		// The JSON writer is discarded; only whether WriteJson wrote anything is printed.
		Console.WriteLine("json: " + (serializer.WriteJson(style, new JsonTextWriter()) ? "written" : "none"));
	}

	private static void Convert(string kb)
	{
		// This sets UIServices.KB.CurrentModel, not the model field.
		UIServices.KB.CurrentModel = KBModel.Open(kb);
		AbstractPackageUI package = (AbstractPackageUI)Create("005_Conversion", "Jalnora.GXplorer.UserControls.QueryViewer.Conversion.QueryViewerConversionPackage");
		package.Initialize(null);
		// CommandKey equality compares the GUID and the name, so only targets that registered this
		// exact key under the package's own type GUID respond.
		CommandKey key = new CommandKey(package.GetType().GUID, "InspectAndConvert");
		CommandData data = new CommandData();
		foreach (CommandDelegator target in package.CommandTargets)
		{
			CommandStatus status = new CommandStatus();
			// Every target that has the command and reports it Enabled is executed, not just the
			// first one.
			if (target.QueryState(key, data, ref status) && status.State == CommandState.Enabled)
				target.Exec(key, data);
		}
	}

	private static void Resize(string[] args)
	{
		// args[1] names the method. An unknown name makes GetMethod return null, and Invoke then
		// throws.
		MethodInfo method = Assembly.Load("009_part").GetType("GxImgResize", true).GetMethod(args[1]);
		// With more than four arguments, width and height are parsed; for example "resize
		// SalvarResize a.png b.png 100 80" passes four parameters. Exactly five arguments fails on
		// args[5].
		object[] parameters = args.Length > 4
			? new object[] { args[2], args[3], int.Parse(args[4]), int.Parse(args[5]) }
			: new object[] { args[2], args[3] };
		string result = (string)method.Invoke(null, parameters);
		// The method reports success by returning an empty string; any other text is printed as it
		// is.
		Console.WriteLine(result == "" ? "ok" : result);
	}

	private static PropertyInfo Member(object sdt, string name)
	{
		// SDT members are properties named gxTpr_ plus the member name, matched without regard to
		// case. First throws when there is no such property.
		return sdt.GetType().GetProperties().First(p => string.Equals(p.Name, "gxTpr_" + name, StringComparison.OrdinalIgnoreCase));
	}

	private static void Sdt(string[] args)
	{
		Assembly part = Load(args[1]);
		Type type = part.GetType(args[2], true);
		// Both forms require a companion type named after the SDT with the suffix _RESTInterface.
		Type rest = part.GetType(args[2] + "_RESTInterface", true);
		DataContractJsonSerializer restSerializer = new DataContractJsonSerializer(rest);
		GxUserType sdt;
		if (args.Length > 4 && args[3] == "--rest")
		{
			using (FileStream input = File.OpenRead(args[4]))
				sdt = (GxUserType)rest.GetProperty("sdt").GetValue(restSerializer.ReadObject(input));
		}
		else
		{
			sdt = (GxUserType)Activator.CreateInstance(type, new GxContext());
			foreach (string pair in args.Skip(3))
			{
				// The split is at the first '=' only; a pair without '=' has no nameValue[1] and
				// ends in the usage text.
				string[] nameValue = pair.Split(new[] { '=' }, 2);
				object target = sdt;
				string[] path = nameValue[0].Split('.');
				// Walks every segment but the last. "Group.Member=5" reads gxTpr_Group and then
				// sets gxTpr_Member on the object it returns.
				for (int i = 0; i < path.Length - 1; i++)
					target = Member(target, path[i]).GetValue(target);
				PropertyInfo member = Member(target, path[path.Length - 1]);
				// The text is converted to the member's declared type with the current culture.
				member.SetValue(target, System.Convert.ChangeType(nameValue[1], member.PropertyType));
			}
		}

		Console.WriteLine("json: " + sdt.ToJsonString());
		StringWriter xml = new StringWriter();
		new XmlSerializer(type).Serialize(xml, sdt);
		Console.WriteLine("xml: " + xml);
		MemoryStream output = new MemoryStream();
		// The REST wrapper is constructed around the SDT as its single constructor argument, and
		// the bytes are decoded as UTF-8.
		restSerializer.WriteObject(output, Activator.CreateInstance(rest, sdt));
		Console.WriteLine("rest: " + Encoding.UTF8.GetString(output.ToArray()));
	}
}
