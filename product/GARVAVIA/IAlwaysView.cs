using System;
using System.Windows.Forms;

namespace GARVAVIA
{
   /// <summary>
   /// Predefine public members for DTM
   /// </summary>
   [System.Runtime.InteropServices.ComVisible(false)]
   public interface IAlwaysView
   {
      /// <summary>
      /// Find an existing menu based on the menu caption
      /// </summary>
      /// <param name="menuIdentifier">Caption of menu</param>
      /// <returns>Found IDTM500MenuItem</returns>
      DRAVEVIO.DTM500.Library.DTGMenu GetMenu(string menuIdentifier);

      /// <summary>
      /// Gets the Resource Association Message Icon
      /// </summary>
      /// <param name="resourceId">A resource identifier that uniquely identifies the resource</param>
      /// <returns>New Icon object representing the icon for the Ressource ID</returns>
      object LoadResIcon(string resourceId);	
   
      /// <summary>
      /// Gets the Resource Association Message Icon
      /// </summary>
      /// <param name="resourceId">A resource identifier that uniquely identifies the resource</param>
      /// <returns>New Bitmap object representing the image for the Ressource ID</returns>
      object LoadResImage (string resourceId);		
   
      /// <summary>
      /// Gets the Resource Association Message string
      /// </summary>
      /// <param name="strResourceName">A resource name that uniquely identifies the resource</param>
      /// <returns>String object representing the resource name</returns>
      string LoadResString(string strResourceName);

      /// <summary>
      /// The property is named like a method but is read-only; it returns the country code used to
      /// pick language-dependent content.
      /// </summary>
      int GetCountryCode
      {
         get;
      }

      /// <summary>
      /// To check whether the communication of the DTM is properly setup or not
      /// </summary>
      /// <returns>True on success, false otherwise</returns>
      bool IsCommunicationSet();

      /// <summary>
      /// Query the DTM to know whether the DTM is connected to a device or working in the offline mode. 
      /// </summary>
      bool IsConnected{ get;} 

      /// <summary>
      /// Query user level from application
      /// </summary>
      DRAVEVIO.DTM500.Library.SV4USER UserLevel{ get;}
   
      /// <summary>
      /// Start a special sequence
      /// </summary>
      /// <returns>If the Id found, returns true, else false</returns>
      bool StartSequenceInQueue(string sIdentifier);

      /// <summary>
      /// Start a special sequence
      /// </summary>
      DRAVEVIO.DTM500.Library.GeneralCodes StartSequence(string sequenceName, bool force);

      /// <summary>
      /// Abort a sequence in a delay response state
      /// </summary>
      void AbortDelayResponseSequence();

      /// <summary>
      /// Culture changed
      /// </summary>
      event System.EventHandler<CultureArgs> OnCultureChanged;

		/// <summary>
		/// Do a complete reload
		/// </summary>
	   event System.EventHandler<System.EventArgs> OnDoReload;

	   /// <summary>
	   /// Trim was done
	   /// </summary>
	   event System.EventHandler<System.EventArgs> OnTrimDone;

		/// <summary>
		/// Simulation Off
		/// </summary>
		event System.EventHandler<System.EventArgs> OnSimlnOff;

	   /// <summary>
	   /// Simulation Read event
	   /// </summary>
	   event System.EventHandler<System.EventArgs> OnSimlnRead;

	   /// <summary>
	   /// Opens a page with PV and Mapped Channels
	   /// </summary>
	   event System.EventHandler<System.EventArgs> OnDiagSimulate;

	   /// <summary>
	   /// Refresh sensor 2 values
	   /// </summary>
	   event System.EventHandler<System.EventArgs> OnReadSensor2;

	   /// <summary>
	   /// Supress the pencil icon in the PV and Shedding Page
	   /// </summary>
	   event System.EventHandler<System.EventArgs> OnSupressPencilIcon;

       /// <summary>
       /// One event per neighbour-count read, numbered 1 to 5 to match the IsCmd780x flags below.
       /// </summary>
       event System.EventHandler<System.EventArgs> OnNeighborCount1Read;
       event System.EventHandler<System.EventArgs> OnNeighborCount2Read;
       event System.EventHandler<System.EventArgs> OnNeighborCount3Read;
       event System.EventHandler<System.EventArgs> OnNeighborCount4Read;
       event System.EventHandler<System.EventArgs> OnNeighborCount5Read;




		/// <summary>
		/// These flags are write-only. A page sets them to report that the dynamic variable
		/// changed, and cannot read them back through this interface.
		/// </summary>
		bool IsPVchanged { set; }
      /// <summary>
      /// Sets the display label for PV. The SV, TV and QV members follow the same pattern.
      /// </summary>
      void SetPVlabel(string label);

      bool IsSVchanged { set; }
      void SetSVlabel(string label);

      bool IsTVchanged { set; }
      void SetTVlabel(string label);

      bool IsQVchanged { set; }
      void SetQVlabel(string label);

      /// <summary>
      /// Read and written by pages to mark that device communication is in progress.
      /// </summary>
      bool CommunicationActive { get; set; }

		/// <summary>
		/// The name is spelled "Protcted" and is read-only here.
		/// </summary>
		bool IsWriteProtcted { get; }

      bool IsClick { get; set; }

      /// <summary>
      /// A shared flag that pages set while a sequence read or write is running.
      /// </summary>
      bool IsSequenceReadWriteActive { get; set; }

      bool IsWirelessNtwkCommnFocus { get; set; }

      /// <summary>
      /// A per-command response flag that pages set and query. The 780x flags pair with the five
      /// neighbour-count events.
      /// </summary>
      bool IsCmd769Responded { get; set; }
      
      bool IsCmd7801Responded { get; set; }

      bool IsCmd7802Responded { get; set; }

      bool IsCmd7803Responded { get; set; }

      bool IsCmd7804Responded { get; set; }
                                            
      bool IsCmd7805Responded { get; set; }
   }
}
