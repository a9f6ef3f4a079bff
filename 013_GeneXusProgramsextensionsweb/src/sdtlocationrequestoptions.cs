/*
 * Holds three location request settings (a maximum age, a timeout and a high-accuracy flag) and
 * writes them as JSON or as XML/SOAP elements in the WebInterop namespace.
 * SdtLocationRequestOptions owns the values, and each of its setters stores the value and then
 * calls SetDirty with the property name. SdtLocationRequestOptions_RESTInterface wraps one
 * instance for data-contract serialization and passes each member through to it. On the way it
 * converts maximumAge between long and text.
 */
using System;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel;
using GeneXus.Programs;
using System.ComponentModel.DataAnnotations;
using System.Web.SessionState;
namespace GeneXus.Programs.extensions.web {
[XmlSerializerFormat]
[XmlRoot(ElementName = "LocationRequestOptions")]
[XmlType(TypeName = "LocationRequestOptions" , Namespace = "WebInterop" )]
[Serializable]
public class SdtLocationRequestOptions : GxUserType
{
	public SdtLocationRequestOptions()
	{
		/* Constructor for serialization */
	}

	/// <summary>
	/// Only this constructor runs initialize, so only objects built with a context start with
	/// enableHighAccuracy true; the parameterless constructor leaves every field at its CLR default
	/// of 0, 0 and false.
	/// </summary>
	public SdtLocationRequestOptions(IGxContext context)
	{
		this.context = context;
		initialize();
	}

	public override string JsonMap(string value)
	{
		// The table is static and created on first use, but nothing in this class adds entries, so
		// every lookup returns null; a null argument makes Hashtable throw ArgumentNullException.
		if (mapper == null)
		{
			mapper = new System.Collections.Hashtable();
		}
		return (string)(mapper[value]);
	}

	public override void ToJSON()
	{
		ToJSON(true) ;
		return;
	}

	public override void ToJSON(bool includeState)
	{
		// maximumAge is written as text, formatted with 18 digits and no decimals and then
		// left-trimmed, so 60000 becomes "60000"; the includeState flag is not read.
		AddObjectProperty("maximumAge", StringUtil.LTrim( StringUtil.Str( (decimal)(gxTpr_Maximumage), 18, 0)), false);
		AddObjectProperty("timeout", gxTpr_Timeout, false);
		AddObjectProperty("enableHighAccuracy", gxTpr_Enablehighaccuracy, false);
		return;
	}
		[SoapElement(ElementName="maximumAge")]
		[XmlElement(ElementName="maximumAge")]
		public long gxTpr_Maximumage
		{
			get {
				return gxTv_SdtLocationRequestOptions_Maximumage ;
			}
			set {
				gxTv_SdtLocationRequestOptions_Maximumage = value;
				SetDirty("Maximumage");
			}
		}

		[SoapElement(ElementName="timeout")]
		[XmlElement(ElementName="timeout")]
		public short gxTpr_Timeout
		{
			get {
				return gxTv_SdtLocationRequestOptions_Timeout ;
			}
			set {
				gxTv_SdtLocationRequestOptions_Timeout = value;
				SetDirty("Timeout");
			}
		}

		[SoapElement(ElementName="enableHighAccuracy")]
		[XmlElement(ElementName="enableHighAccuracy")]
		public bool gxTpr_Enablehighaccuracy
		{
			get {
				return gxTv_SdtLocationRequestOptions_Enablehighaccuracy ;
			}
			set {
				gxTv_SdtLocationRequestOptions_Enablehighaccuracy = value;
				SetDirty("Enablehighaccuracy");
			}
		}

	public void initialize( )
	{
		gxTv_SdtLocationRequestOptions_Maximumage = 0;

		gxTv_SdtLocationRequestOptions_Enablehighaccuracy = true;

		return  ;
	}

	#pragma warning disable 169, 649
	protected long gxTv_SdtLocationRequestOptions_Maximumage;
	/// <summary>
	/// A short caps the timeout at -32768..32767, and initialize does not set it, so it starts at
	/// 0.
	/// </summary>
	protected short gxTv_SdtLocationRequestOptions_Timeout;
	protected bool gxTv_SdtLocationRequestOptions_Enablehighaccuracy;
	private static System.Collections.Hashtable mapper;
}
	[DataContract(Name = @"LocationRequestOptions", Namespace = "WebInterop")]
	public class SdtLocationRequestOptions_RESTInterface : GxGenericCollectionItem<SdtLocationRequestOptions>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtLocationRequestOptions_RESTInterface() : base()
		{	
		}

		public SdtLocationRequestOptions_RESTInterface(SdtLocationRequestOptions psdt) : base(psdt)
		{	

		}

		#pragma warning disable CS1591

		[DataMember(Name="maximumAge", Order=0)]
		public string gxTpr_Maximumage
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Maximumage), 18, 0)) ;
			}
			set {
				// The text is parsed with "." as the decimal separator and cast to long, which
				// drops any fraction, so "1500.9" gives 1500.
				sdt.gxTpr_Maximumage = (long)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name="timeout", Order=1)]
		public short gxTpr_Timeout
		{
			get {
				return sdt.gxTpr_Timeout ;
			}
			set {
				sdt.gxTpr_Timeout = value;
			}
		}

		[DataMember(Name="enableHighAccuracy", Order=2)]
		public bool gxTpr_Enablehighaccuracy
		{
			get {
				return sdt.gxTpr_Enablehighaccuracy ;
			}
			set {
				sdt.gxTpr_Enablehighaccuracy = value;
			}
		}


		#pragma warning restore CS1591
		public SdtLocationRequestOptions sdt
		{
			get { 
				return (SdtLocationRequestOptions)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// DataContractSerializer does not run constructors, so sdt is still null when this
			// callback fires before the members are read, and without it every setter above would
			// throw NullReferenceException. The instance made here skips initialize, so
			// enableHighAccuracy stays false unless the payload sets it.
			if ( sdt == null )
			{
				sdt = new SdtLocationRequestOptions() ;
			}
		}
	}
}
