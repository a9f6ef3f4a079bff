using System;
using System.IO;
using System.Reflection;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

/// <summary>What the tests share: a KB made from JSON text, a property bag, a class made by type name.</summary>
internal static class Kb
{
	public static string Write(string json)
	{
		string file = Path.GetTempFileName();
		File.WriteAllText(file, json);
		return file;
	}

	public static KBModel Open(string json)
	{
		return KBModel.Open(Write(json));
	}

	public static PropertyManager Bag(params object[] namesAndValues)
	{
		PropertyManager bag = new PropertyManager();
		for (int i = 0; i < namesAndValues.Length; i += 2)
			bag.SetPropertyValue((string)namesAndValues[i], namesAndValues[i + 1]);
		return bag;
	}

	public static T Create<T>(string assembly, string typeName)
	{
		return (T)Activator.CreateInstance(Assembly.Load(assembly).GetType(typeName, true), true);
	}
}
