// Stand-in for YAXLib's attributes, which the NuGet registry here does not serve; read by the
// YAXSerializer stand-in beside this file.
using YAXLib.Enums;

namespace YAXLib.Attributes
{
	/// <summary>
	/// Names the element written for a class or a property.
	/// </summary>
	public class YAXSerializeAsAttribute(string name) : Attribute
	{
		public string Name => name;
	}

	/// <summary>
	/// Leaves a property out of the XML.
	/// </summary>
	public class YAXDontSerializeAttribute : Attribute
	{
	}

	/// <summary>
	/// Names the element written for each item of a collection property.
	/// </summary>
	public class YAXCollectionAttribute : Attribute
	{
		public YAXCollectionAttribute(YAXCollectionSerializationTypes serializationType)
		{
		}

		public string? EachElementName { get; set; }
	}
}

namespace YAXLib.Enums
{
	public enum YAXCollectionSerializationTypes
	{
		Recursive,
	}
}
