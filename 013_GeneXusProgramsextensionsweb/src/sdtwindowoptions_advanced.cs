/*
 * Carries a single CopyHistory flag for window options and writes it as JSON or XML/SOAP. Through
 * SdtWindowOptions_Advanced_RESTInterface it is also exposed as a data contract that reads and
 * writes the flag on the wrapped object.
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
[XmlRoot(ElementName = "WindowOptions.Advanced")]
[XmlType(TypeName = "WindowOptions.Advanced" , Namespace = "WebInterop" )]
[Serializable]
public class SdtWindowOptions_Advanced : GxUserType
{
	public SdtWindowOptions_Advanced()
	{
		/* Constructor for serialization */
	}

	public SdtWindowOptions_Advanced(IGxContext context)
	{
		// Both constructors end with CopyHistory false: initialize sets it explicitly, and the
		// parameterless one leaves the bool default.
		this.context = context;
		initialize();
	}

	public override string JsonMap(string value)
	{
		if (mapper == null)
		{
			// The static table is filled by nothing in this class, so every lookup returns null.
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
		// includeState is not read; the flag is written on every call.
		AddObjectProperty("CopyHistory", gxTpr_Copyhistory, false);
		return;
	}
		[SoapElement(ElementName="CopyHistory")]
		[XmlElement(ElementName="CopyHistory")]
		public bool gxTpr_Copyhistory
		{
			get {
				return gxTv_SdtWindowOptions_Advanced_Copyhistory ;
			}
			set {
				gxTv_SdtWindowOptions_Advanced_Copyhistory = value;
				SetDirty("Copyhistory");
			}
		}

	public void initialize( )
	{
		gxTv_SdtWindowOptions_Advanced_Copyhistory = false;

		return  ;
	}

	#pragma warning disable 169, 649
	protected bool gxTv_SdtWindowOptions_Advanced_Copyhistory;
	private static System.Collections.Hashtable mapper;
}
	[DataContract(Name = @"WindowOptions.Advanced", Namespace = "WebInterop")]
	public class SdtWindowOptions_Advanced_RESTInterface : GxGenericCollectionItem<SdtWindowOptions_Advanced>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtWindowOptions_Advanced_RESTInterface() : base()
		{	
		}

		public SdtWindowOptions_Advanced_RESTInterface(SdtWindowOptions_Advanced psdt) : base(psdt)
		{	

		}

		#pragma warning disable CS1591

		[DataMember(Name="CopyHistory", Order=0)]
		public bool gxTpr_Copyhistory
		{
			get {
				return sdt.gxTpr_Copyhistory ;
			}
			set {
				// This goes through the wrapped object's setter, so SetDirty runs with
				// "Copyhistory".
				sdt.gxTpr_Copyhistory = value;
			}
		}


		#pragma warning restore CS1591
		public SdtWindowOptions_Advanced sdt
		{
			get { 
				return (SdtWindowOptions_Advanced)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// DataContractSerializer skips constructors, so without this sdt is null when the
			// payload is applied and the setter above throws NullReferenceException.
			if ( sdt == null )
			{
				sdt = new SdtWindowOptions_Advanced() ;
			}
		}
	}
}
