/*
 * Wraps an ActiveX disc-writing control as a Windows Forms AxHost, so .NET code can use its
 * properties, methods and events. AttachInterfaces casts the hosted COM object to
 * DVDPROX2Lib.IDVDWriterPro2 and stores it in ocx. Every property and method then checks ocx: it
 * throws InvalidActiveXStateException while ocx is null and otherwise passes the call straight
 * through. CreateSink connects an AxDVDWriterPro2EventMulticaster, built with this control, to the
 * COM event interface through a ConnectionPointCookie, and DetachSink disconnects it. The internal
 * RaiseOn methods re-raise each COM notification as a .NET event.
 */
namespace AxDVDPROX2Lib
{
    using ComTypes = System.Runtime.InteropServices.ComTypes;
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;


    /// <summary>
    /// DesignTimeVisible lets the forms designer show the control, ClsidAttribute records the COM
    /// class id, and DefaultEvent makes ISOItemAdded the handler the designer creates on a
    /// double-click. The GUID in ClsidAttribute is the same string the constructor passes to
    /// AxHost, and the two must stay identical for the wrapper to describe the object it creates.
    /// </summary>
    [DesignTimeVisible(true), ClsidAttribute("{3c7d7adc-8811-498e-bc71-dd11f4dff285}"), DefaultEvent("ISOItemAdded")]
    public class AxDVDWriterPro2 : AxHost
    {
        /// <summary>
        /// Typed reference to the hosted COM object. It starts null, is set only in
        /// AttachInterfaces, and every public member checks it before use, so any call made before
        /// the ActiveX control exists, or after the cast failed, throws
        /// InvalidActiveXStateException instead of a NullReferenceException.
        /// </summary>
        private DVDPROX2Lib.IDVDWriterPro2 ocx = null;

        /// <summary>
        /// Sink object handed to the connection point in CreateSink. It is built with a reference
        /// to this control, which gives it a route to the internal RaiseOn methods below. It stays
        /// null if CreateSink never ran or failed before the assignment.
        /// </summary>
        private AxDVDWriterPro2EventMulticaster eventMulticaster;

        /// <summary>
        /// Connection handle returned when the sink is advised to the COM event interface.
        /// DetachSink calls Disconnect on it to stop notifications. It stays null when CreateSink
        /// failed, and in that case the try block in DetachSink absorbs the resulting exception.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Passes the class id to AxHost, which creates and hosts the COM object from it. No COM
        /// call happens here, so ocx is still null when the constructor returns, and members used
        /// before the handle is created will throw.
        /// </summary>
        public AxDVDWriterPro2() : 
                base("3c7d7adc-8811-498e-bc71-dd11f4dff285")
        {
        }
    
        /// <summary>
        /// DispId 1 matches the dispatch id of this property on the COM interface, and Hidden keeps
        /// the Windows Forms designer from writing the property into generated code. That matters
        /// because the designer would otherwise read it at design time, and any read before ocx
        /// exists throws. The other wrapped properties follow the same pattern with their own ids.
        /// </summary>
        [DispId(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string LicenseCode
        {
            // Reads go straight to the COM object and nothing is cached in the wrapper, so each
            // get is a fresh cross-boundary call and returns whatever the control holds at that
            // moment.
            get
            {
                if ((this.ocx == null))
                {
                    // The ActiveXInvokeKind tells the caller which kind of access failed, a
                    // property read here as against a write below. The name string only labels the
                    // exception, so it must be changed along with the property name to keep the
                    // error message accurate.
                    throw new AxHost.InvalidActiveXStateException("LicenseCode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LicenseCode;
            }
            // Writes are forwarded unchanged, with no validation or range check in the wrapper.
            // Any rejection of the value, and the form it takes, comes from the COM object.
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("LicenseCode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The assignment crosses into COM through the interface, so a failure raised by
                // the control surfaces here as an exception to the caller rather than being
                // absorbed.
                this.ocx.LicenseCode = value;
            }
        }
    
        /// <summary>
        /// Same forwarding pattern as LicenseCode under DispId 2: the string goes straight to the
        /// control, and no length or character check is made on the .NET side.
        /// </summary>
        [DispId(2), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string VolumeIdentifier
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VolumeIdentifier", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VolumeIdentifier;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VolumeIdentifier", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.VolumeIdentifier = value;
            }
        }
    
        /// <summary>
        /// DispId 3, forwarded the same way. The string is passed as given, with no trimming or
        /// truncation in the wrapper.
        /// </summary>
        [DispId(3), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string VolumeSystemIdentifier
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VolumeSystemIdentifier", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VolumeSystemIdentifier;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VolumeSystemIdentifier", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.VolumeSystemIdentifier = value;
            }
        }
    
        /// <summary>
        /// DispId 4; reads and writes reach the control directly, and a null ocx throws on either
        /// side.
        /// </summary>
        [DispId(4), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string VolumeSetIdentifier
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VolumeSetIdentifier", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VolumeSetIdentifier;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VolumeSetIdentifier", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.VolumeSetIdentifier = value;
            }
        }
    
        /// <summary>
        /// DispId 5, a string property passed through with no checks added by the wrapper.
        /// </summary>
        [DispId(5), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string VolumePublisherIdentifier
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VolumePublisherIdentifier", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VolumePublisherIdentifier;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VolumePublisherIdentifier", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.VolumePublisherIdentifier = value;
            }
        }
    
        /// <summary>
        /// DispId 6; the same null-guard-then-forward shape as the other string identifiers.
        /// </summary>
        [DispId(6), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string VolumeDataPreparerIdentifier
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VolumeDataPreparerIdentifier", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VolumeDataPreparerIdentifier;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VolumeDataPreparerIdentifier", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.VolumeDataPreparerIdentifier = value;
            }
        }
    
        /// <summary>
        /// DispId 7, forwarded unchanged to the control in both directions.
        /// </summary>
        [DispId(7), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string VolumeApplicationIdentifier
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VolumeApplicationIdentifier", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VolumeApplicationIdentifier;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VolumeApplicationIdentifier", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.VolumeApplicationIdentifier = value;
            }
        }
    
        /// <summary>
        /// DispId 8; the value is handed to the COM object as is.
        /// </summary>
        [DispId(8), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string VolumeCopyrightFileIdentifier
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VolumeCopyrightFileIdentifier", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VolumeCopyrightFileIdentifier;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VolumeCopyrightFileIdentifier", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.VolumeCopyrightFileIdentifier = value;
            }
        }
    
        /// <summary>
        /// DispId 9, following the same pass-through pattern.
        /// </summary>
        [DispId(9), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string VolumeAbstractFileIdentifier
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VolumeAbstractFileIdentifier", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VolumeAbstractFileIdentifier;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VolumeAbstractFileIdentifier", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.VolumeAbstractFileIdentifier = value;
            }
        }
    
        /// <summary>
        /// DispId 10, the last of the string properties; the boolean and enum properties that
        /// follow use the same guard.
        /// </summary>
        [DispId(10), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string VolumeBiblioFileIdentifier
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VolumeBiblioFileIdentifier", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VolumeBiblioFileIdentifier;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VolumeBiblioFileIdentifier", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.VolumeBiblioFileIdentifier = value;
            }
        }
    
        /// <summary>
        /// DispId 11, a boolean flag held by the control. The wrapper keeps no copy, so the value
        /// read back is whatever the control currently reports.
        /// </summary>
        [DispId(11), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool TestWrite
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TestWrite", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TestWrite;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TestWrite", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TestWrite = value;
            }
        }
    
        /// <summary>
        /// DispId 12, a boolean forwarded to the control. Its effect, if any, shows up through the
        /// control's own calls such as GetCacheFilePath and the CachingStatus event, not through
        /// any logic in the wrapper.
        /// </summary>
        [DispId(12), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CacheImage
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CacheImage", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CacheImage;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CacheImage", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CacheImage = value;
            }
        }
    
        /// <summary>
        /// DispId 13, a boolean flag forwarded as is.
        /// </summary>
        [DispId(13), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CloseDisc
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CloseDisc", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CloseDisc;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CloseDisc", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CloseDisc = value;
            }
        }
    
        /// <summary>
        /// DispId 14, typed with the library's eWriteType enum. The same enum type is taken by
        /// ConvertBlocksToBytes, so a value read here can be passed there directly.
        /// </summary>
        [DispId(14), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual DVDPROX2Lib.eWriteType WriteType
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("WriteType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.WriteType;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("WriteType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.WriteType = value;
            }
        }
    
        /// <summary>
        /// DispId 15, a boolean passed through with no extra handling.
        /// </summary>
        [DispId(15), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool UseFileDates
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("UseFileDates", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UseFileDates;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("UseFileDates", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UseFileDates = value;
            }
        }
    
        /// <summary>
        /// DispId 16, typed with the library's eVolumeType enum. C# lets any integer be cast to an
        /// enum, so an out-of-range value would reach the control unchecked.
        /// </summary>
        [DispId(16), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual DVDPROX2Lib.eVolumeType VolumeType
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VolumeType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VolumeType;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VolumeType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.VolumeType = value;
            }
        }
    
        /// <summary>
        /// DispId 17, an eISOComplianceLevel enum forwarded unchanged. As with the other enum
        /// properties, there is no Enum.IsDefined check here.
        /// </summary>
        [DispId(17), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual DVDPROX2Lib.eISOComplianceLevel ISOComplianceLevel
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ISOComplianceLevel", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ISOComplianceLevel;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ISOComplianceLevel", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ISOComplianceLevel = value;
            }
        }
    
        /// <summary>
        /// DispId 18, a 32-bit int forwarded directly. The wrapper imposes no lower or upper bound,
        /// so zero or negative values reach the control as given.
        /// </summary>
        [DispId(18), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int BufferSizeBlocks
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BufferSizeBlocks", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BufferSizeBlocks;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BufferSizeBlocks", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BufferSizeBlocks = value;
            }
        }
    
        /// <summary>
        /// DispId 19, a boolean forwarded to the control.
        /// </summary>
        [DispId(19), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CloseSession
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CloseSession", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CloseSession;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CloseSession", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CloseSession = value;
            }
        }
    
        /// <summary>
        /// DispId 20, a boolean property following the same guard pattern.
        /// </summary>
        [DispId(20), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DVDHighCompatibilityMode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DVDHighCompatibilityMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DVDHighCompatibilityMode;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DVDHighCompatibilityMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DVDHighCompatibilityMode = value;
            }
        }
    
        /// <summary>
        /// DispId 21, a boolean forwarded unchanged.
        /// </summary>
        [DispId(21), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AutoVerify
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutoVerify", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoVerify;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutoVerify", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoVerify = value;
            }
        }
    
        /// <summary>
        /// DispId 22, the last wrapped property; like every property above it, both accessors throw
        /// while ocx is null.
        /// </summary>
        [DispId(22), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool UseVersionDelimiters
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("UseVersionDelimiters", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UseVersionDelimiters;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("UseVersionDelimiters", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UseVersionDelimiters = value;
            }
        }
    
        /// <summary>
        /// These public events are the .NET side of the COM event interface. Subscribers are stored
        /// in ordinary field-like delegates, and each event is raised only through its matching
        /// internal RaiseOn method further down.
        /// </summary>
        public event _IDVDWriterPro2Events_ISOItemAddedEventHandler ISOItemAdded;

        public event _IDVDWriterPro2Events_ISOItemRemovedEventHandler ISOItemRemoved;

        public event _IDVDWriterPro2Events_ISOItemRenamedEventHandler ISOItemRenamed;

        public event _IDVDWriterPro2Events_ISODestPathChangedEventHandler ISODestPathChanged;

        public event _IDVDWriterPro2Events_EnumISOItemsEventHandler EnumISOItems;

        /// <summary>
        /// Notifications that carry no data use the plain EventHandler signature and are raised
        /// with EventArgs, while the others take a dedicated delegate whose argument object carries
        /// the COM event's parameters.
        /// </summary>
        public event EventHandler ISOImageReset;

        public event _IDVDWriterPro2Events_ReplaceImportedISOFileEventHandler ReplaceImportedISOFile;

        public event EventHandler ClosingDisc;

        public event EventHandler ClosingSession;

        public event EventHandler EraseDiscStart;

        public event EventHandler EraseDiscComplete;

        public event EventHandler WriteCancelled;

        public event EventHandler WriteComplete;

        public event EventHandler PreparingToWrite;

        public event EventHandler CreatingDirectories;

        /// <summary>
        /// The delegate types used from here on carry per-call data in their own event argument
        /// classes; the wrapper passes those objects through without reading them.
        /// </summary>
        public event _IDVDWriterPro2Events_TrackWriteStatusEventHandler TrackWriteStatus;

        public event _IDVDWriterPro2Events_ClosingTrackEventHandler ClosingTrack;

        public event _IDVDWriterPro2Events_WriteErrorEventHandler WriteError;

        public event _IDVDWriterPro2Events_EnumAudioTrackEventHandler EnumAudioTrack;

        public event _IDVDWriterPro2Events_ReadingTrackFileEventHandler ReadingTrackFile;

        public event _IDVDWriterPro2Events_ReadingTrackFileErrorEventHandler ReadingTrackFileError;

        public event _IDVDWriterPro2Events_CachingStatusEventHandler CachingStatus;

        public event _IDVDWriterPro2Events_FileVerifyStartEventHandler FileVerifyStart;

        public event _IDVDWriterPro2Events_FileVerifyStatusEventHandler FileVerifyStatus;

        public event _IDVDWriterPro2Events_FileVerifyCompleteEventHandler FileVerifyComplete;

        /// <summary>
        /// Methods follow the same shape as the properties: check ocx, make the call, and return
        /// the COM result unchanged. The conversion is done entirely by the control, and the
        /// wrapper adds no formatting of its own.
        /// </summary>
        public virtual string ConvertBlocksToMSFString(int lBlocks)
        {
            if ((this.ocx == null))
            {
                // MethodInvoke marks this as a failed method call, as against the PropertyGet or
                // PropertySet used by the accessors.
                throw new AxHost.InvalidActiveXStateException("ConvertBlocksToMSFString", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The result is held in a local and returned. There is no post-processing, so a null
            // or empty string from the control reaches the caller as is.
            string ret = this.ocx.ConvertBlocksToMSFString(lBlocks);
            return ret;
        }
    
        /// <summary>
        /// Returns the control's count as a 32-bit int with no adjustment; a blank or unreadable
        /// disc yields whatever the control reports.
        /// </summary>
        public virtual int GetSessionCount()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetSessionCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetSessionCount();
            return ret;
        }
    
        /// <summary>
        /// The result comes back as the library's eSessionStatus enum, exactly as the control
        /// reports it.
        /// </summary>
        public virtual DVDPROX2Lib.eSessionStatus GetLastSessionStatus()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetLastSessionStatus", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            DVDPROX2Lib.eSessionStatus ret = this.ocx.GetLastSessionStatus();
            return ret;
        }
    
        /// <summary>
        /// No return value, so success cannot be checked from this call. ISOImageReset is the
        /// related notification the wrapper exposes.
        /// </summary>
        public virtual void ClearISOImage()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ClearISOImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearISOImage();
        }
    
        /// <summary>
        /// Block counts are returned as int; ConvertBlocksToBytes and ConvertBlocksToMSFString take
        /// such counts as input.
        /// </summary>
        public virtual int GetISOVolumeSizeBlocks()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetISOVolumeSizeBlocks", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetISOVolumeSizeBlocks();
            return ret;
        }
    
        /// <summary>
        /// A direct pass-through of the control's count, returned without change.
        /// </summary>
        public virtual int GetISOFileCount()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetISOFileCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetISOFileCount();
            return ret;
        }
    
        /// <summary>
        /// Returns the control's directory count as given.
        /// </summary>
        public virtual int GetISODirectoryCount()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetISODirectoryCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetISODirectoryCount();
            return ret;
        }
    
        /// <summary>
        /// Returns the depth value computed by the control, unchanged.
        /// </summary>
        public virtual int GetISODirectoryDepth()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetISODirectoryDepth", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetISODirectoryDepth();
            return ret;
        }
    
        /// <summary>
        /// Destination paths are strings in the image's own namespace; the wrapper does no
        /// normalisation, so separators and case are interpreted by the control alone.
        /// </summary>
        public virtual bool DoesISOItemExist(string sDestPath)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("DoesISOItemExist", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.DoesISOItemExist(sDestPath);
            return ret;
        }
    
        /// <summary>
        /// The argument order is destination first, then source, which is the reverse of a
        /// copy(from, to) convention. Swapping them still compiles, since both are strings. The
        /// boolean result is the control's own success flag.
        /// </summary>
        public virtual bool InsertISOItem(string sDestinationPath, string sSourcePath)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("InsertISOItem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.InsertISOItem(sDestinationPath, sSourcePath);
            return ret;
        }
    
        /// <summary>
        /// Shares InsertISOItem's destination-then-source order. The wrapper checks neither path
        /// for existence before the call.
        /// </summary>
        public virtual bool CloneDirectoryToISO(string sDestinationPath, string sSourcePath)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CloneDirectoryToISO", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.CloneDirectoryToISO(sDestinationPath, sSourcePath);
            return ret;
        }
    
        /// <summary>
        /// The item is identified only by its destination path. The result is the control's
        /// boolean, returned without change.
        /// </summary>
        public virtual bool RemoveISOItem(string sDestinationPath)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("RemoveISOItem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.RemoveISOItem(sDestinationPath);
            return ret;
        }
    
        /// <summary>
        /// Takes the existing destination path and a new name; the wrapper does not check that
        /// either is non-empty.
        /// </summary>
        public virtual bool RenameISOFile(string sDestinationPath, string sNewFileName)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("RenameISOFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.RenameISOFile(sDestinationPath, sNewFileName);
            return ret;
        }
    
        /// <summary>
        /// The directory counterpart of RenameISOFile, with the same argument pattern and
        /// pass-through result.
        /// </summary>
        public virtual bool RenameISODirectory(string sOriginalDestPath, string sNewDirName)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("RenameISODirectory", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.RenameISODirectory(sOriginalDestPath, sNewDirName);
            return ret;
        }
    
        /// <summary>
        /// Takes a file name, with no path check or directory creation in the wrapper. Success or
        /// failure is reported only by the returned boolean.
        /// </summary>
        public virtual bool CreateISOImageFile(string sFileName)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CreateISOImageFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.CreateISOImageFile(sFileName);
            return ret;
        }
    
        /// <summary>
        /// Also takes a file name and returns the control's boolean. Progress during the operation
        /// can only arrive through the public events.
        /// </summary>
        public virtual bool WriteISOImage(string sFileName)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("WriteISOImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.WriteISOImage(sFileName);
            return ret;
        }
    
        /// <summary>
        /// Returns nothing, so a caller that needs the listed items has to subscribe to the
        /// control's events before calling. The wrapper has no other path to return them.
        /// </summary>
        public virtual void EnumerateISOItems(string sParentDestPath)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("EnumerateISOItems", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.EnumerateISOItems(sParentDestPath);
        }
    
        /// <summary>
        /// Void call; GetAudioTrackCount can be used afterwards to see the resulting count.
        /// </summary>
        public virtual void ClearAudioTracks()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ClearAudioTracks", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearAudioTracks();
        }
    
        /// <summary>
        /// Returns the control's track count unchanged.
        /// </summary>
        public virtual int GetAudioTrackCount()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetAudioTrackCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetAudioTrackCount();
            return ret;
        }
    
        /// <summary>
        /// Returns a block count, which can be passed to ConvertBlocksToBytes along with a write
        /// type to get a byte figure.
        /// </summary>
        public virtual int GetAudioVolumeSizeBlocks()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetAudioVolumeSizeBlocks", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetAudioVolumeSizeBlocks();
            return ret;
        }
    
        /// <summary>
        /// The track number goes to the control as given. Whether it counts from zero or one is
        /// decided by the control, and the wrapper does no range check.
        /// </summary>
        public virtual bool RemoveAudioTrack(int lTrackNumber)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("RemoveAudioTrack", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.RemoveAudioTrack(lTrackNumber);
            return ret;
        }
    
        /// <summary>
        /// Takes a source file name and a track position. A false result is the only failure signal
        /// the wrapper passes on.
        /// </summary>
        public virtual bool InsertAudioTrack(string sFileName, int lTrack)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("InsertAudioTrack", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.InsertAudioTrack(sFileName, lTrack);
            return ret;
        }
    
        /// <summary>
        /// Void; like EnumerateISOItems, any per-track output has to come through an event such as
        /// EnumAudioTrack.
        /// </summary>
        public virtual void EnumerateAudioTracks()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("EnumerateAudioTracks", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.EnumerateAudioTracks();
        }
    
        /// <summary>
        /// Passes the boolean flag straight through and returns the control's result.
        /// </summary>
        public virtual bool ImportISOTrack(bool bImportJoliet)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ImportISOTrack", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.ImportISOTrack(bImportJoliet);
            return ret;
        }
    
        /// <summary>
        /// A boolean setter written as a method that returns the control's success flag, unlike the
        /// property setters, which return nothing.
        /// </summary>
        public virtual bool SetBufferProtection(bool bUseBufferProtection)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetBufferProtection", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.SetBufferProtection(bUseBufferProtection);
            return ret;
        }
    
        /// <summary>
        /// The string is returned exactly as the control formats it.
        /// </summary>
        public virtual string GetATIPInfoString()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetATIPInfoString", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetATIPInfoString();
            return ret;
        }
    
        /// <summary>
        /// A boolean option goes in and a success flag comes out; the wrapper does not track
        /// whether this has been called.
        /// </summary>
        public virtual bool InitDrives(bool bUseNTASPI)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("InitDrives", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.InitDrives(bUseNTASPI);
            return ret;
        }
    
        /// <summary>
        /// Returns the control's eDiscStatus enum value without mapping.
        /// </summary>
        public virtual DVDPROX2Lib.eDiscStatus GetDiscStatus()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetDiscStatus", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            DVDPROX2Lib.eDiscStatus ret = this.ocx.GetDiscStatus();
            return ret;
        }
    
        /// <summary>
        /// Returns the eDiscType enum as the control reports it.
        /// </summary>
        public virtual DVDPROX2Lib.eDiscType GetDiscType()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetDiscType", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            DVDPROX2Lib.eDiscType ret = this.ocx.GetDiscType();
            return ret;
        }
    
        /// <summary>
        /// Getter half of a pair with SetCacheFilePath. Because it is a method pair rather than a
        /// property, the designer never touches it.
        /// </summary>
        public virtual string GetCacheFilePath()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetCacheFilePath", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetCacheFilePath();
            return ret;
        }
    
        /// <summary>
        /// Returns a success flag, unlike a property setter. The path is not checked on the .NET
        /// side.
        /// </summary>
        public virtual bool SetCacheFilePath(string newVal)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetCacheFilePath", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.SetCacheFilePath(newVal);
            return ret;
        }
    
        /// <summary>
        /// Takes a drive index. The valid range is set by the control, and GetDriveCount is the
        /// wrapper's source for that count.
        /// </summary>
        public virtual bool IsDriveWriter(int lDriveIndex)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("IsDriveWriter", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.IsDriveWriter(lDriveIndex);
            return ret;
        }
    
        /// <summary>
        /// A plain string pass-through of the control's value.
        /// </summary>
        public virtual string GetLibraryBuild()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetLibraryBuild", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetLibraryBuild();
            return ret;
        }
    
        /// <summary>
        /// The index-based form of GetDriveCapabilityFlag: it asks about the drive at lDriveIndex
        /// instead of the one the control currently targets.
        /// </summary>
        public virtual bool GetDriveCapabilityFlagByIndex(int lDriveIndex, DVDPROX2Lib.eCapabilities driveCapability)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetDriveCapabilityFlagByIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.GetDriveCapabilityFlagByIndex(lDriveIndex, driveCapability);
            return ret;
        }
    
        /// <summary>
        /// nSectors and nLoadSegmentWord are 16-bit shorts, so callers holding int values must cast
        /// explicitly, and values above 32767 wrap to negative under an unchecked cast. All six
        /// settings go to the control in one call.
        /// </summary>
        public virtual bool SetBootOptions(bool bEnableBootImage, string sBootImageFilePath, DVDPROX2Lib.eBootablePlatform bpPlatform, DVDPROX2Lib.eBootEmulation beEmulationType, short nSectors, short nLoadSegmentWord)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetBootOptions", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.SetBootOptions(bEnableBootImage, sBootImageFilePath, bpPlatform, beEmulationType, nSectors, nLoadSegmentWord);
            return ret;
        }
    
        /// <summary>
        /// Every argument is ref, and the control writes the current settings back into the
        /// caller's variables. C# requires each ref variable to be assigned before the call, even
        /// though the values passed in are overwritten.
        /// </summary>
        public virtual void GetBootOptions(ref bool bEnableBootImage, ref string sBootImageFilePath, ref DVDPROX2Lib.eBootablePlatform bpPlatform, ref DVDPROX2Lib.eBootEmulation beEmulationType, ref short nSectors, ref short nLoadSegmentWord)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetBootOptions", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetBootOptions(ref bEnableBootImage, ref sBootImageFilePath, ref bpPlatform, ref beEmulationType, ref nSectors, ref nLoadSegmentWord);
        }
    
        /// <summary>
        /// Returns a block count; it pairs with GetDiscUsedSpaceBlocks and GetDiscFreeSpaceBlocks,
        /// and the wrapper does not check that the three agree.
        /// </summary>
        public virtual int GetDiscTotalSpaceBlocks()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetDiscTotalSpaceBlocks", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetDiscTotalSpaceBlocks();
            return ret;
        }
    
        /// <summary>
        /// Block count returned without change, from the same source as the other space queries.
        /// </summary>
        public virtual int GetDiscUsedSpaceBlocks()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetDiscUsedSpaceBlocks", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetDiscUsedSpaceBlocks();
            return ret;
        }
    
        /// <summary>
        /// A boolean query answered wholly by the control.
        /// </summary>
        public virtual bool IsMultiSessionAllowed()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("IsMultiSessionAllowed", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.IsMultiSessionAllowed();
            return ret;
        }
    
        /// <summary>
        /// Returns the control's boolean; ImportISOTrack is the related operation the wrapper
        /// exposes.
        /// </summary>
        public virtual bool IsImportPermitted()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("IsImportPermitted", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.IsImportPermitted();
            return ret;
        }
    
        /// <summary>
        /// Takes the library's eFileSystem enum and returns the control's answer for that value.
        /// </summary>
        public virtual bool DoesFileSystemExist(DVDPROX2Lib.eFileSystem fsType)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("DoesFileSystemExist", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.DoesFileSystemExist(fsType);
            return ret;
        }
    
        /// <summary>
        /// The decoder path is passed as is; a false return is the only failure report.
        /// </summary>
        public virtual bool SetExtAudioDecoder(string sDecoderPath)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetExtAudioDecoder", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.SetExtAudioDecoder(sDecoderPath);
            return ret;
        }
    
        /// <summary>
        /// Takes two destination-side paths, an existing one and a virtual one. Both are plain
        /// strings, so swapping them compiles without warning.
        /// </summary>
        public virtual bool InsertVFISOItem(string sOriginalDestinationPath, string sVirtualDestinationPath)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("InsertVFISOItem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.InsertVFISOItem(sOriginalDestinationPath, sVirtualDestinationPath);
            return ret;
        }
    
        /// <summary>
        /// Void, so the mode cannot be confirmed from this call. It simply forwards the boolean.
        /// </summary>
        public virtual void SetISOFileCreationMode(bool bUseFAT32Chunking)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetISOFileCreationMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetISOFileCreationMode(bUseFAT32Chunking);
        }

        /// <summary>
        /// Returns the control's version string as given.
        /// </summary>
        public virtual string GetVersion()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetVersion", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetVersion();
            return ret;
        }
    
        /// <summary>
        /// Forwards both the file name and the enable flag together and returns the control's
        /// success flag.
        /// </summary>
        public virtual bool SetLogging(string sFileName, bool bEnable)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetLogging", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.SetLogging(sFileName, bEnable);
            return ret;
        }

        /// <summary>
        /// Upper bound for every lDriveIndex argument in this class, as reported by the control. A
        /// result of zero means no index is usable.
        /// </summary>
        public virtual int GetDriveCount()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetDriveCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetDriveCount();
            return ret;
        }
    
        /// <summary>
        /// Indexed by drive number; the string comes back unchanged, and an index out of range is
        /// handled by the control.
        /// </summary>
        public virtual string GetDriveLetter(int lDriveIndex)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetDriveLetter", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetDriveLetter(lDriveIndex);
            return ret;
        }
    
        /// <summary>
        /// Same indexing as GetDriveLetter, returning the control's string.
        /// </summary>
        public virtual string GetDriveVendor(int lDriveIndex)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetDriveVendor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetDriveVendor(lDriveIndex);
            return ret;
        }
    
        /// <summary>
        /// Same indexing pattern, returning the control's string.
        /// </summary>
        public virtual string GetDriveModel(int lDriveIndex)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetDriveModel", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string ret = this.ocx.GetDriveModel(lDriveIndex);
            return ret;
        }
    
        /// <summary>
        /// Selects a drive by index and returns the control's success flag. The drive-level calls
        /// that follow take no index themselves.
        /// </summary>
        public virtual bool OpenDrive(int lDriveIndex)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("OpenDrive", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.OpenDrive(lDriveIndex);
            return ret;
        }
    
        /// <summary>
        /// The boolean argument goes through unchanged, and the result is the control's success
        /// flag.
        /// </summary>
        public virtual bool EjectLoad(bool bLoad)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("EjectLoad", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.EjectLoad(bLoad);
            return ret;
        }
    
        /// <summary>
        /// Note the parameter is named bUnlock, so true is passed as is and the wrapper does not
        /// invert it.
        /// </summary>
        public virtual bool LockUnlock(bool bUnlock)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("LockUnlock", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.LockUnlock(bUnlock);
            return ret;
        }
    
        /// <summary>
        /// Returns the library's eMediaType enum as reported.
        /// </summary>
        public virtual DVDPROX2Lib.eMediaType GetMediaType()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetMediaType", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            DVDPROX2Lib.eMediaType ret = this.ocx.GetMediaType();
            return ret;
        }
    
        /// <summary>
        /// Takes no arguments, so everything it uses must already be set through the properties and
        /// methods above. Progress and completion are reported through the write-related events.
        /// </summary>
        public virtual bool WriteDisc()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("WriteDisc", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.WriteDisc();
            return ret;
        }
    
        /// <summary>
        /// The boolean flag is forwarded, and EraseDiscStart and EraseDiscComplete are the related
        /// notifications exposed here.
        /// </summary>
        public virtual bool EraseDisc(bool bQuickErase)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("EraseDisc", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.EraseDisc(bQuickErase);
            return ret;
        }
    
        /// <summary>
        /// Forwards the flag and returns the control's boolean.
        /// </summary>
        public virtual bool CloseLastSession(bool bCloseDisc)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CloseLastSession", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.CloseLastSession(bCloseDisc);
            return ret;
        }
    
        /// <summary>
        /// The speed value goes through as an int with no clamping; GetMaxWriteSpeed is the
        /// wrapper's source for an upper figure.
        /// </summary>
        public virtual bool SetWriteSpeed(int lWriteSpeed)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetWriteSpeed", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.SetWriteSpeed(lWriteSpeed);
            return ret;
        }
    
        /// <summary>
        /// Returns the control's value unchanged.
        /// </summary>
        public virtual int GetMaxWriteSpeed()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetMaxWriteSpeed", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetMaxWriteSpeed();
            return ret;
        }
    
        /// <summary>
        /// Void, so it gives no direct confirmation. WriteCancelled is the event the wrapper
        /// exposes for that outcome.
        /// </summary>
        public virtual void CancelWrite()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CancelWrite", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CancelWrite();
        }
    
        /// <summary>
        /// Same as GetDriveCapabilityFlagByIndex but without an index, so it applies to whatever
        /// drive the control currently has selected.
        /// </summary>
        public virtual bool GetDriveCapabilityFlag(DVDPROX2Lib.eCapabilities driveCapability)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetDriveCapabilityFlag", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool ret = this.ocx.GetDriveCapabilityFlag(driveCapability);
            return ret;
        }
    
        /// <summary>
        /// Returns a block count from the control with no arithmetic in the wrapper.
        /// </summary>
        public virtual int GetDiscFreeSpaceBlocks()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetDiscFreeSpaceBlocks", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ret = this.ocx.GetDiscFreeSpaceBlocks();
            return ret;
        }
    
        /// <summary>
        /// The one method whose result is converted: the explicit cast fixes the wrapper's return
        /// type to double, so large byte totals are not limited to the int range that block counts
        /// use.
        /// </summary>
        public virtual double ConvertBlocksToBytes(int lBlocks, DVDPROX2Lib.eWriteType writeType)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ConvertBlocksToBytes", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The write type is passed along with the block count because the conversion depends
            // on it in the control.
            double ret = ((double)(this.ocx.ConvertBlocksToBytes(lBlocks, writeType)));
            return ret;
        }
    
        /// <summary>
        /// AxHost calls this to hook up COM events. It relies on ocx having been set by
        /// AttachInterfaces; if ocx is still null or the object has no connection point for the
        /// interface, the cookie constructor throws, the catch absorbs it, and none of the public
        /// events will ever fire.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                // The multicaster is created before the cookie so a live sink exists when the
                // connection point starts delivering calls.
                this.eventMulticaster = new AxDVDWriterPro2EventMulticaster(this);
                // The Type argument picks which event interface on the COM object to advise on,
                // and the sink must implement that interface for the connection to succeed.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(DVDPROX2Lib._IDVDWriterPro2Events));
            }
            catch (Exception) { }
        }
    
        /// <summary>
        /// AxHost calls this when events should stop. If CreateSink failed, cookie is null and
        /// Disconnect throws, which the empty catch absorbs, so detaching never propagates an
        /// error.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // Disconnecting the cookie unadvises the sink, after which the RaiseOn methods
                // stop being reached from COM.
                this.cookie.Disconnect();
            }
            catch (Exception) { }
        }
    
        /// <summary>
        /// AxHost calls this once the COM object exists. It is the only place ocx is assigned, so
        /// every property and method depends on it having succeeded.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // A direct cast: if GetOcx returns an object that does not implement
                // IDVDWriterPro2, it throws, the catch swallows the error, and ocx stays null, so
                // every later member throws InvalidActiveXStateException instead.
                this.ocx = ((DVDPROX2Lib.IDVDWriterPro2)(this.GetOcx()));
            }
            catch (Exception) { }
        }
    
        /// <summary>
        /// Internal, so only code in this assembly can raise the event. With no subscribers the
        /// delegate is null and the call is skipped; otherwise the sender and arguments are passed
        /// through unchanged.
        /// </summary>
        internal void RaiseOnISOItemAdded(object sender, _IDVDWriterPro2Events_ISOItemAddedEvent e)
        {
            if ((this.ISOItemAdded != null))
            {
                this.ISOItemAdded(sender, e);
            }
        }
    
        /// <summary>
        /// Same null-check-then-invoke shape; the argument object is handed on as received.
        /// </summary>
        internal void RaiseOnISOItemRemoved(object sender, _IDVDWriterPro2Events_ISOItemRemovedEvent e)
        {
            if ((this.ISOItemRemoved != null))
            {
                this.ISOItemRemoved(sender, e);
            }
        }
    
        /// <summary>
        /// Raises ISOItemRenamed only when at least one handler is attached.
        /// </summary>
        internal void RaiseOnISOItemRenamed(object sender, _IDVDWriterPro2Events_ISOItemRenamedEvent e)
        {
            if ((this.ISOItemRenamed != null))
            {
                this.ISOItemRenamed(sender, e);
            }
        }
    
        /// <summary>
        /// Forwards sender and event data to ISODestPathChanged subscribers unchanged.
        /// </summary>
        internal void RaiseOnISODestPathChanged(object sender, _IDVDWriterPro2Events_ISODestPathChangedEvent e)
        {
            if ((this.ISODestPathChanged != null))
            {
                this.ISODestPathChanged(sender, e);
            }
        }
    
        /// <summary>
        /// This is how per-item data from EnumerateISOItems can reach subscribers.
        /// </summary>
        internal void RaiseOnEnumISOItems(object sender, _IDVDWriterPro2Events_EnumISOItemsEvent e)
        {
            if ((this.EnumISOItems != null))
            {
                this.EnumISOItems(sender, e);
            }
        }
    
        /// <summary>
        /// Uses the plain EventArgs signature because this notification carries no data.
        /// </summary>
        internal void RaiseOnISOImageReset(object sender, EventArgs e)
        {
            if ((this.ISOImageReset != null))
            {
                this.ISOImageReset(sender, e);
            }
        }
    
        /// <summary>
        /// Passes the argument object through, so any value a handler sets on it is visible to
        /// whoever raised it.
        /// </summary>
        internal void RaiseOnReplaceImportedISOFile(object sender, _IDVDWriterPro2Events_ReplaceImportedISOFileEvent e)
        {
            if ((this.ReplaceImportedISOFile != null))
            {
                this.ReplaceImportedISOFile(sender, e);
            }
        }
    
        /// <summary>
        /// A no-data notification; skipped when nothing is subscribed.
        /// </summary>
        internal void RaiseOnClosingDisc(object sender, EventArgs e)
        {
            if ((this.ClosingDisc != null))
            {
                this.ClosingDisc(sender, e);
            }
        }
    
        /// <summary>
        /// Same shape as RaiseOnClosingDisc, with plain EventArgs.
        /// </summary>
        internal void RaiseOnClosingSession(object sender, EventArgs e)
        {
            if ((this.ClosingSession != null))
            {
                this.ClosingSession(sender, e);
            }
        }
    
        /// <summary>
        /// Raised with EventArgs; handlers attached after the call starts are not included, since
        /// the delegate is read when invoked.
        /// </summary>
        internal void RaiseOnEraseDiscStart(object sender, EventArgs e)
        {
            if ((this.EraseDiscStart != null))
            {
                this.EraseDiscStart(sender, e);
            }
        }
    
        /// <summary>
        /// The completing half of the erase notifications, with the same null check.
        /// </summary>
        internal void RaiseOnEraseDiscComplete(object sender, EventArgs e)
        {
            if ((this.EraseDiscComplete != null))
            {
                this.EraseDiscComplete(sender, e);
            }
        }
    
        /// <summary>
        /// The event tied to CancelWrite's outcome; raised only when handlers exist.
        /// </summary>
        internal void RaiseOnWriteCancelled(object sender, EventArgs e)
        {
            if ((this.WriteCancelled != null))
            {
                this.WriteCancelled(sender, e);
            }
        }
    
        /// <summary>
        /// Raised with EventArgs when the control reports completion and at least one handler is
        /// attached.
        /// </summary>
        internal void RaiseOnWriteComplete(object sender, EventArgs e)
        {
            if ((this.WriteComplete != null))
            {
                this.WriteComplete(sender, e);
            }
        }
    
        /// <summary>
        /// A no-data notification forwarded to its subscribers.
        /// </summary>
        internal void RaiseOnPreparingToWrite(object sender, EventArgs e)
        {
            if ((this.PreparingToWrite != null))
            {
                this.PreparingToWrite(sender, e);
            }
        }
    
        /// <summary>
        /// Same no-data pattern as the neighbouring notifications.
        /// </summary>
        internal void RaiseOnCreatingDirectories(object sender, EventArgs e)
        {
            if ((this.CreatingDirectories != null))
            {
                this.CreatingDirectories(sender, e);
            }
        }
    
        /// <summary>
        /// Status events can arrive many times during one write, and each one runs every handler
        /// synchronously on the calling thread, so slow handlers delay the next notification.
        /// </summary>
        internal void RaiseOnTrackWriteStatus(object sender, _IDVDWriterPro2Events_TrackWriteStatusEvent e)
        {
            if ((this.TrackWriteStatus != null))
            {
                this.TrackWriteStatus(sender, e);
            }
        }
    
        /// <summary>
        /// Forwards the track-closing data object unchanged.
        /// </summary>
        internal void RaiseOnClosingTrack(object sender, _IDVDWriterPro2Events_ClosingTrackEvent e)
        {
            if ((this.ClosingTrack != null))
            {
                this.ClosingTrack(sender, e);
            }
        }
    
        /// <summary>
        /// Errors reach the .NET side only through this event, since the write methods return just
        /// a boolean.
        /// </summary>
        internal void RaiseOnWriteError(object sender, _IDVDWriterPro2Events_WriteErrorEvent e)
        {
            if ((this.WriteError != null))
            {
                this.WriteError(sender, e);
            }
        }
    
        /// <summary>
        /// The channel for per-track data when EnumerateAudioTracks runs.
        /// </summary>
        internal void RaiseOnEnumAudioTrack(object sender, _IDVDWriterPro2Events_EnumAudioTrackEvent e)
        {
            if ((this.EnumAudioTrack != null))
            {
                this.EnumAudioTrack(sender, e);
            }
        }
    
        /// <summary>
        /// Passes the event data through to subscribers unchanged.
        /// </summary>
        internal void RaiseOnReadingTrackFile(object sender, _IDVDWriterPro2Events_ReadingTrackFileEvent e)
        {
            if ((this.ReadingTrackFile != null))
            {
                this.ReadingTrackFile(sender, e);
            }
        }
    
        /// <summary>
        /// Raised only when handlers are attached, so with none attached the error notification is
        /// dropped.
        /// </summary>
        internal void RaiseOnReadingTrackFileError(object sender, _IDVDWriterPro2Events_ReadingTrackFileErrorEvent e)
        {
            if ((this.ReadingTrackFileError != null))
            {
                this.ReadingTrackFileError(sender, e);
            }
        }
    
        /// <summary>
        /// Forwards caching progress data; like the other status events, handlers run
        /// synchronously.
        /// </summary>
        internal void RaiseOnCachingStatus(object sender, _IDVDWriterPro2Events_CachingStatusEvent e)
        {
            if ((this.CachingStatus != null))
            {
                this.CachingStatus(sender, e);
            }
        }
    
        /// <summary>
        /// Passes the start notification and its data to FileVerifyStart subscribers.
        /// </summary>
        internal void RaiseOnFileVerifyStart(object sender, _IDVDWriterPro2Events_FileVerifyStartEvent e)
        {
            if ((this.FileVerifyStart != null))
            {
                this.FileVerifyStart(sender, e);
            }
        }
    
        /// <summary>
        /// Status during verification, forwarded as received.
        /// </summary>
        internal void RaiseOnFileVerifyStatus(object sender, _IDVDWriterPro2Events_FileVerifyStatusEvent e)
        {
            if ((this.FileVerifyStatus != null))
            {
                this.FileVerifyStatus(sender, e);
            }
        }
    
        /// <summary>
        /// The last verification notification, forwarded with the same null check; no RaiseOn
        /// method touches ocx, so events can still be raised after ocx becomes unusable.
        /// </summary>
        internal void RaiseOnFileVerifyComplete(object sender, _IDVDWriterPro2Events_FileVerifyCompleteEvent e)
        {
            if ((this.FileVerifyComplete != null))
            {
                this.FileVerifyComplete(sender, e);
            }
        }
    }
}
