using SBCustomCertStorage;
using SBMessages;
using SBOfficeSecurity;
using SBPAdES;
using SBPDF;
using SBPDFSecurity;
using SBPKICommon;
using SBTSPClient;
using SBXMLAdESIntf;
using SBXMLSec;
using SBXMLSig;
using SBXMLTransform;
using System;
using System.Collections.Generic;
using System.IO;

namespace SecurePackLibrary.Verification
{
	/// <summary>
	/// Verifies one signature of any supported kind: a signed message file, or a PDF, XML or Office
	/// signature object handed in by the caller. Exactly one source is active at a time, and each
	/// setup step clears it once used.
	/// </summary>
	public sealed class SigVerification: GeneralVerification
	{
		private TmsVerification[] timestampsVerifications;

		private TElMessageVerifier verifier;

		private TElPDFSignature PDFsig;

		private TElXMLVerifier XMLVerifier;

		private bool useXMLStrictMode;

		private TElOfficeOpenXMLBaseSignatureHandler OOXMLSigHandler;

		private bool isMDPSig = false;

		private string signatureForm;

		public string SignatureForm
		{
			get
			{
				return signatureForm;
			}
		}

		public string SignatureFilePath
		{
			get
			{
				return filePathAndName;
			}
		}

		public TmsVerification[] TimestampsVerifications
		{
			get
			{
				return timestampsVerifications;
			}
		}

		public bool IsMDPSig
		{
			get
			{
				return isMDPSig;
			}
		}

		/// <summary>
		/// Maps the XAdES form number to a display name. Any value outside 0 to 8 throws, so a new
		/// form in the library stops verification rather than being shown wrongly.
		/// </summary>
		private static string TElXMLSigForm2XMLSigForm(int TElXMLSigForm)
		{
			switch (TElXMLSigForm)
			{
				case 0:
					return "XMLDSig";
				case 1:
					return "XAdES";
				case 2:
					return "XAdES-BES";
				case 3:
					return "XAdES-EPES";
				case 4:
					return "XAdES-T";
				case 5:
					return "XAdES-C";
				case 6:
					return "XAdES-X";
				case 7:
					return "XAdES-X-L";
				case 8:
					return "XAdES-A";
				default:
					throw new Exception("Unknown XML signature form.");
			}
		}

		/// <summary>
		/// The advanced handler is tested first because it is matched before the plain public-key
		/// handler. A PAdES signature carrying at least one timestamp is reported with the -T
		/// suffix.
		/// </summary>
		private static string TElPDFSigHandler2PDFSigForm(TElPDFSecurityHandler sigHandler)
		{
			if (sigHandler is TElPDFAdvancedPublicKeySecurityHandler)
			{
				TElPDFAdvancedPublicKeySecurityHandler secHandler = (TElPDFAdvancedPublicKeySecurityHandler)sigHandler;
				switch (secHandler.PAdESSignatureType)
				{
					case TSBPAdESSignatureType.ptBasic:
						if (secHandler.TimestampCount > 0)
						{
							return "PAdES-T Basic";
						}
						else
						{
							return "PAdES Basic";
						}
					case TSBPAdESSignatureType.ptEnhanced:
						if (secHandler.TimestampCount > 0)
						{
							return "PAdES-T Enhanced";
						}
						else
						{
							return "PAdES Enhanced";
						}
					case TSBPAdESSignatureType.ptATSDocTS:
						return "Document timestamp";
					default:
						return "Unknown";
				}
			}
			else if (sigHandler is TElPDFPublicKeySecurityHandler)
			{
				return "Standard";
			}
			return "Unknown";
		}

		/// <summary>
		/// Only the start of the file is examined here to decide detached versus enveloping. The
		/// sharing mode lets other readers and writers keep the file open while it is checked.
		/// </summary>
		public SigVerification(string filePath) : base(filePath)
		{
			using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				detached = TElMessageVerifier.IsSignatureDetached(fs, 0L);
			}
		}
		public SigVerification(TElPDFSignature PDFsig, string filePath) : base(filePath)
		{
			this.PDFsig = PDFsig;
		}

		public SigVerification(TElXMLVerifier XMLVerifier, bool useXMLStrictMode, string filePath) : base(filePath)
		{
			this.XMLVerifier = XMLVerifier;
			this.useXMLStrictMode = useXMLStrictMode;
		}

		public SigVerification(TElOfficeOpenXMLBaseSignatureHandler OOXMLSigHandler, string filePath) : base(filePath)
		{
			this.OOXMLSigHandler = OOXMLSigHandler;
		}

		/// <summary>
		/// This constructor rebuilds a stored result. Each timestamp is hooked up so that its
		/// certificate requests go through this signature's handler. Passing a null array throws
		/// here.
		/// </summary>
		public SigVerification(bool isIntegrity, string cipherFileName, string fileName, DateTime verifiedCreationTime, bool detached, VerificationResultEnum verificationResult, DateTime? nextVerificationTime, List<CertValidation> signingCertValidations, TmsVerification[] timestampsVerifications) : base(isIntegrity, cipherFileName, fileName, verifiedCreationTime, detached, verificationResult, nextVerificationTime, signingCertValidations)
		{
			this.timestampsVerifications = timestampsVerifications;
			foreach (TmsVerification tsVerification in timestampsVerifications)
			{
				tsVerification.CertRequest += new EventHandler(CertRequestHandler);
			}
		}

		/// <summary>
		/// Keeps the earliest proven time. A later time never replaces an earlier one.
		/// </summary>
		public void SetSmallerVerifiedCreationTime(DateTime time)
		{
			if (time < verifiedCreationTime)
			{
				verifiedCreationTime = time;
			}
		}

		/// <summary>
		/// Reattaches the parsed timestamp data to timestamp verifications that already exist,
		/// matching them by index. This assumes timestampsVerifications has at least as many
		/// entries as the signature has timestamps.
		/// </summary>
		private void SetUpInnerTimestampCerts(TElPDFSignature PDFsig)
		{
			int tCount = ((TElPDFPublicKeySecurityHandler)PDFsig.Handler).TimestampCount;
			for (int i = 0; i < tCount; i++)
			{
				TElClientTSPInfo TSPInfo = ((TElPDFPublicKeySecurityHandler)PDFsig.Handler).get_Timestamps(i);
				timestampsVerifications[i].TSPInfo = TSPInfo;
				timestampsVerifications[i].AdditionallySetCerts();
			}
		}

		private void SetUpInnerTimestampCerts(TElXAdESVerifier XAdESVerifier)
		{
			int tCount = XAdESVerifier.SignatureTimestampCount;
			for (int i = 0; i < tCount; i++)
			{
				TElClientTSPInfo TSPInfo = XAdESVerifier.get_SignatureTimestamps(i);
				timestampsVerifications[i].TSPInfo = TSPInfo;
				timestampsVerifications[i].AdditionallySetCerts();
			}
		}

		private void SetUpInnerTimestampCerts(TElMessageVerifier verifier)
		{
			int tCount = verifier.TimestampCount;
			for (int i = 0; i < tCount; i++)
			{
				TElClientTSPInfo TSPInfo = verifier.get_Timestamps(i);
				timestampsVerifications[i].TSPInfo = TSPInfo;
				timestampsVerifications[i].AdditionallySetCerts();
			}
		}

		/// <summary>
		/// Creates one verification per embedded timestamp. The earliest timestamp time becomes the
		/// proven creation time. nextVerificationTime ends up as the latest NextVerificationTime
		/// among all the timestamps.
		/// </summary>
		private void SetUpInnerTimestampVerifications(TElPDFSignature PDFsig)
		{
			int tCount = ((TElPDFPublicKeySecurityHandler)PDFsig.Handler).TimestampCount;
			if (tCount > 0)
			{
				// Replaces any earlier array. With zero timestamps the field stays as it was,
				// which may be null.
				timestampsVerifications = new TmsVerification[tCount];
				for (int i = 0; i < tCount; i++)
				{
					TElClientTSPInfo TSPInfo = ((TElPDFPublicKeySecurityHandler)PDFsig.Handler).get_Timestamps(i);
					SetSmallerVerifiedCreationTime(TSPInfo.Time);
					timestampsVerifications[i] = new TmsVerification(TSPInfo);
				}
				// All creation times are gathered before any timestamp is verified. Verification
				// happens in a second loop.
				foreach (TmsVerification tsVerification in timestampsVerifications)
				{
					tsVerification.Verify();
                    var next = tsVerification.NextVerificationTime;
                    if (next > nextVerificationTime)
					{
                        nextVerificationTime = tsVerification.NextVerificationTime;
					}
				}
			}
		}

		private void SetUpInnerTimestampVerifications(TElMessageVerifier verifier)
		{
			int tCount = verifier.TimestampCount;
			if (tCount > 0)
			{
				timestampsVerifications = new TmsVerification[tCount];
				for (int i = 0; i < tCount; i++)
				{
					TElClientTSPInfo TSPInfo = verifier.get_Timestamps(i);
					SetSmallerVerifiedCreationTime(TSPInfo.Time);
					timestampsVerifications[i] = new TmsVerification(TSPInfo);
				}
				foreach (TmsVerification tsVerification in timestampsVerifications)
				{
					tsVerification.Verify();
					if (tsVerification.NextVerificationTime > nextVerificationTime)
					{
						nextVerificationTime = tsVerification.NextVerificationTime;
					}
				}
			}
		}

		private void SetUpInnerTimestampVerifications(TElXAdESVerifier XAdESVerifier)
		{
			int tCount = XAdESVerifier.SignatureTimestampCount;
			if (tCount > 0)
			{
				timestampsVerifications = new TmsVerification[tCount];
				for (int i = 0; i < tCount; i++)
				{
					TElClientTSPInfo TSPInfo = XAdESVerifier.get_SignatureTimestamps(i);
					SetSmallerVerifiedCreationTime(TSPInfo.Time);
					timestampsVerifications[i] = new TmsVerification(TSPInfo);
				}
				foreach (TmsVerification tsVerification in timestampsVerifications)
				{
					tsVerification.Verify();
					if (tsVerification.NextVerificationTime > nextVerificationTime)
					{
						nextVerificationTime = tsVerification.NextVerificationTime;
					}
				}
			}
		}

		/// <summary>
		/// For a detached signature, the signed content is requested from the caller and checked
		/// again without recording a result, only to rebuild the verifier so certificates can be
		/// read from it. The stream is always closed, even if verification throws.
		/// </summary>
		protected override void CertRequestHandler(object sender, EventArgs e)
		{
			if (detached)
			{
				bool detachedIsCorrupted;
				FileContentRequestEventArgs args = new FileContentRequestEventArgs();
				EventFileContentRequest(args);
				try
				{
					VerifyDetachedAndSetResult(args.FileStream, out detachedIsCorrupted, false);
					AdditionallySetCerts();
				}
				finally
				{
					if (args.FileStream != null)
					{
						args.FileStream.Close();
					}
				}
			}
			else
			{
				EventCertRequest(sender, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Builds a fresh verifier on every call; AdditionallySetCerts and
		/// AdditionallySetProperties read from it and then clear it. When setResult is false, the
		/// outcome is ignored and the method always returns true.
		/// </summary>
		private bool VerifyDetachedAndSetResult(Stream streamToVerify, out bool isCorrupted, bool setResult)
		{
			verifier = new TElMessageVerifier();
			// Clears one option flag before verifying. Subtracting it assumes the flag is set by
			// default; if the flag were already clear, this would change other bits.
			verifier.VerificationOptions -= 2;
			isCorrupted = false;
			using (Stream fileStream = GetFileStream())
			{
				VerificationResultEnum res = (VerificationResultEnum)verifier.VerifyDetached(streamToVerify, fileStream, 0, 0);
				if (setResult)
				{
					verificationResult = res;
					if (verificationResult != 0)
					{
						// A digest mismatch counts as altered content, not as a corrupted file.
						// Every other nonzero result counts as corrupted.
						isCorrupted = (verificationResult != VerificationResultEnum.InvalidDigest);
						return false;
					}
					isIntegrity = true;
				}
			}
			return true;
		}

		public override bool VerifyDetached(Stream streamToVerify, out bool isCorrupted)
		{
			return VerifyDetachedAndSetResult(streamToVerify, out isCorrupted, true);
		}

		public void SetPDFSig(TElPDFSignature PDFsig)
		{
			this.PDFsig = PDFsig;
		}

		public void SetXMLSig(TElXMLVerifier XMLVerifier, bool useXMLStrictMode)
		{
			this.XMLVerifier = XMLVerifier;
			this.useXMLStrictMode = useXMLStrictMode;
		}

		public void SetOOXMLSigHandler(TElOfficeOpenXMLBaseSignatureHandler OOXMLSigHandler)
		{
			this.OOXMLSigHandler = OOXMLSigHandler;
		}

		/// <summary>
		/// Restores certificate references from whichever signature source is active, and then
		/// drops that source so the next call does nothing.
		/// </summary>
		public override void AdditionallySetCerts()
		{
			if (verifier != null)
			{
				SetUpInnerTimestampCerts(verifier);
				SetUpSigningCerts(verifier.Certificates);
				verifier = null;
			}
			else if (PDFsig != null)
			{
				isMDPSig = PDFsig.SignatureType == 2;
				signatureForm = TElPDFSigHandler2PDFSigForm(PDFsig.Handler);
				SetUpInnerTimestampCerts(PDFsig);
				// Advanced PAdES handlers keep their certificates inside the CMS structure; plain
				// handlers expose them directly.
				TElCustomCertStorage TCS = (PDFsig.Handler is TElPDFAdvancedPublicKeySecurityHandler) ? ((TElPDFAdvancedPublicKeySecurityHandler)PDFsig.Handler).CMS.Certificates : ((TElPDFPublicKeySecurityHandler)PDFsig.Handler).Certificates;
				SetUpSigningCerts(TCS);
				PDFsig = null;
			}
			else if (XMLVerifier != null)
			{
				signatureForm = TElXMLSigForm2XMLSigForm(XMLVerifier.XAdESProcessor.XAdESForm);
				SetUpInnerTimestampCerts(XMLVerifier.XAdESProcessor);
				TElCustomCertStorage TCS;
				// XML and Office signatures supply only the signer certificate. A signature
				// without one is rejected with an exception.
				if (XMLVerifier.SignerCertificate != null)
				{
					TCS = new TElMemoryCertStorage();
					TCS.Add(XMLVerifier.SignerCertificate, false);
				}
				else
				{
					throw new FileVerificationException("Signer certificate is not included.");
				}
				SetUpSigningCerts(TCS);
				XMLVerifier = null;
			}
			else if (OOXMLSigHandler != null)
			{
				signatureForm = TElXMLSigForm2XMLSigForm(((TElXAdESVerifier)OOXMLSigHandler.XAdESProcessor).XAdESForm);
				SetUpInnerTimestampCerts((TElXAdESVerifier)OOXMLSigHandler.XAdESProcessor);
				TElCustomCertStorage TCS;
				if (OOXMLSigHandler.SignerCertificate != null)
				{
					TCS = new TElMemoryCertStorage();
					TCS.Add(OOXMLSigHandler.SignerCertificate, false);
				}
				else
				{
					throw new FileVerificationException("Signer certificate is not included.");
				}
				SetUpSigningCerts(TCS);
				OOXMLSigHandler = null;
			}
		}

		/// <summary>
		/// Runs the full property setup. The creation time is first capped at the current time, and
		/// nextVerificationTime starts at MinValue so any timestamp time will be larger than it.
		/// </summary>
		public override void AdditionallySetProperties()
		{
			SetSmallerVerifiedCreationTime(CertValidation.DateTimeNow);
			nextVerificationTime = new DateTime?(DateTime.MinValue);
			if (verifier != null)
			{
				// The signer indices are computed before the timestamps are set up. The verifier
				// is cleared at the end of this branch.
				int[] signerCertIDs = GetSignerCertIDs(verifier.Certificates, GetSignerSerialNumbers(verifier));
				SetUpInnerTimestampVerifications(verifier);
				SetUpSigningCertValidations(verifier.Certificates, signerCertIDs);
				verifier = null;
			}
			else if (PDFsig != null)
			{
				signatureForm = TElPDFSigHandler2PDFSigForm(PDFsig.Handler);
				TElPDFPublicKeySecurityHandler sigHandler = (TElPDFPublicKeySecurityHandler)PDFsig.Handler;
				TElCustomCertStorage TCS = (sigHandler is TElPDFAdvancedPublicKeySecurityHandler) ? ((TElPDFAdvancedPublicKeySecurityHandler)sigHandler).CMS.Certificates : sigHandler.Certificates;
				isMDPSig = PDFsig.SignatureType == 2;
				int[] signerCertIDs = GetSignerCertIDs(TCS, GetSignerSerialNumbers(sigHandler));
				SetUpInnerTimestampVerifications(PDFsig);
				SetUpSigningCertValidations(TCS, signerCertIDs);
				PDFsig = null;
			}
			else if (XMLVerifier != null)
			{
				signatureForm = TElXMLSigForm2XMLSigForm(XMLVerifier.XAdESProcessor.XAdESForm);
				SetUpInnerTimestampVerifications(XMLVerifier.XAdESProcessor);
				TElCustomCertStorage TCS;
				if (XMLVerifier.SignerCertificate != null)
				{
					TCS = new TElMemoryCertStorage();
					TCS.Add(XMLVerifier.SignerCertificate, false);
				}
				else
				{
					throw new FileVerificationException("Signer certificate is not included.");
				}
				SetUpSigningCertValidations(TCS, null);
				XMLVerifier = null;
			}
			else if (OOXMLSigHandler != null)
			{
				signatureForm = TElXMLSigForm2XMLSigForm(((TElXAdESVerifier)OOXMLSigHandler.XAdESProcessor).XAdESForm);
				SetUpInnerTimestampVerifications((TElXAdESVerifier)OOXMLSigHandler.XAdESProcessor);
				TElCustomCertStorage TCS;
				if (OOXMLSigHandler.SignerCertificate != null)
				{
					TCS = new TElMemoryCertStorage();
					TCS.Add(OOXMLSigHandler.SignerCertificate, false);
				}
				else
				{
					throw new FileVerificationException("Signer certificate is not included.");
				}
				SetUpSigningCertValidations(TCS, null);
				OOXMLSigHandler = null;
			}
			SetCertificateValidation();
			// If no timestamp raised the value above MinValue, nothing needs to be checked again,
			// so the time is reported as null.
			if (nextVerificationTime == DateTime.MinValue)
			{
				nextVerificationTime = null;
			}
		}

		private static byte[][] GetSignerSerialNumbers(TElMessageVerifier verifier)
		{
			byte[][] signerSerialNumbers = new byte[verifier.CertIDCount][];
			for (int i = 0; i < verifier.CertIDCount; i++)
			{
				signerSerialNumbers[i] = verifier.get_CertIDs(i).SerialNumber;
			}
			return signerSerialNumbers;
		}

		private static byte[][] GetSignerSerialNumbers(TElPDFPublicKeySecurityHandler handler)
		{
			byte[][] signerSerialNumbers = new byte[handler.CertIDCount][];
			for (int i = 0; i < handler.CertIDCount; i++)
			{
				signerSerialNumbers[i] = handler.get_CertIDs(i).SerialNumber;
			}
			return signerSerialNumbers;
		}

		/// <summary>
		/// Returns the indices in storage of the certificates whose serial number matches a signer.
		/// The array has one slot per signer serial, so unmatched slots stay 0. A storage holding
		/// more matching certificates than there are signers would overflow the array.
		/// </summary>
		private static int[] GetSignerCertIDs(TElCustomCertStorage storage, byte[][] signerSerialNumbers)
		{
			int[] signerCertIDs = new int[signerSerialNumbers.Length];
			int currentSignerIndex = 0;
			int certsCount = storage.Count;
			for (int i = 0; i < certsCount; i++)
			{
				byte[] certSerialNumber = storage.get_Certificates(i).SerialNumber;
				int signSerialNumberCount = signerSerialNumbers.Length;
				for (int j = 0; j < signSerialNumberCount; j++)
				{
					if (Utils.CompareByteArrays(certSerialNumber, signerSerialNumbers[j]))
					{
						signerCertIDs[currentSignerIndex++] = i;
						break;
					}
				}
			}
			return signerCertIDs;
		}

		public void VerifyAndSetResult(bool setResult)
		{
			bool valid = false;
			if (PDFsig != null)
			{
				if (PDFsig.Handler is TElPDFAdvancedPublicKeySecurityHandler)
				{
					TElPDFAdvancedPublicKeySecurityHandler secHandler = (TElPDFAdvancedPublicKeySecurityHandler)PDFsig.Handler;
					// Deep validation is turned off, and only a result with no validation details
					// counts as intact.
					secHandler.DeepValidation = false;
					PDFsig.Validate(true);
					valid = (secHandler.ValidationDetails == TSBCMSAdvancedSignatureValidity.adsNoDetails);
				}
				else
				{
					valid = PDFsig.Validate();
				}
				if (setResult)
				{
					isIntegrity = valid;
					if (!isIntegrity)
					{
						verificationResult = VerificationResultEnum.InvalidDigest;
					}
				}
			}
			else if (XMLVerifier != null)
			{
				SetXMLStrictMode();
				// Reference digests are checked only when the result is being recorded. A probe
				// call, where setResult is false, validates just the signature value.
				valid = (XMLVerifier.ValidateSignature() && (!setResult || XMLVerifier.ValidateReferences()));
				if (setResult)
				{
					isIntegrity = valid;
					if (!isIntegrity)
					{
						verificationResult = VerificationResultEnum.InvalidDigest;
					}
				}
			}
			else if (OOXMLSigHandler != null)
			{
				TSBOfficeOpenXMLSignatureValidationStatus status = OOXMLSigHandler.Validate();
				// A package whose only problem is parts outside the manifests still counts as
				// intact, but it is reported as XMLSomePartInvalid.
				valid = (status == TSBOfficeOpenXMLSignatureValidationStatus.ovsValid || status == TSBOfficeOpenXMLSignatureValidationStatus.ovsValidExceptReferencesOutsideManifests);
				if (setResult)
				{
					isIntegrity = valid;
					if (status == TSBOfficeOpenXMLSignatureValidationStatus.ovsValid)
					{
						verificationResult = VerificationResultEnum.Ok;
					}
					else if (status == TSBOfficeOpenXMLSignatureValidationStatus.ovsValidExceptReferencesOutsideManifests)
					{
						verificationResult = VerificationResultEnum.XMLSomePartInvalid;
					}
					else
					{
						verificationResult = VerificationResultEnum.InvalidDigest;
					}
				}
			}
			else
			{
				verifier = new TElMessageVerifier();
				verifier.VerificationOptions -= 2;
				using (Stream fileStream = GetFileStream())
				{
					if (setResult)
					{
						// The enveloped content is extracted into a new file next to the
						// signature, under a name that does not yet exist, because CreateNew
						// throws if the file is already there.
						string destCipherTmpFilePath = Utils.GetNotExistedFilePath(Path.GetFileNameWithoutExtension(fileName), Path.GetDirectoryName(filePathAndName));
						using (FileStream destFileStream = new FileStream(destCipherTmpFilePath, FileMode.CreateNew, FileAccess.ReadWrite))
						{
							verificationResult = (VerificationResultEnum)verifier.Verify(fileStream, destFileStream, 0);
							if (verificationResult == VerificationResultEnum.Ok)
							{
								isIntegrity = true;
							}
							return;
						}
					}
					// Probe mode only parses the message, to fill the verifier with its
					// certificates and timestamps, and does not write the content anywhere.
					verifier.Verify(fileStream, (Stream)null, 0);
				}
			}
		}

		/// <summary>
		/// Strict mode applies only to enveloped-signature transforms; any other transform is left
		/// unchanged.
		/// </summary>
		private void SetXMLStrictMode()
		{
			if (useXMLStrictMode)
			{
				int refCount = XMLVerifier.References.Count;
				for (int i = 0; i < refCount; i++)
				{
					TElXMLReference xmlRef = XMLVerifier.References.get_Reference(i);
					int transfCount = xmlRef.TransformChain.Count;
					for (int j = 0; j < transfCount; j++)
					{
						TElXMLEnvelopedSignatureTransform envelopedSigTransf = xmlRef.TransformChain.get_Transforms(j) as TElXMLEnvelopedSignatureTransform;
						if (envelopedSigTransf != null)
						{
							envelopedSigTransf.StrictMode = true;
						}
					}
				}
			}
		}

		public override void Verify()
		{
			VerifyAndSetResult(true);
		}

		/// <summary>
		/// An earlier failure takes precedence. The first timestamp with an invalid certificate
		/// stops the check, and the signer certificates are then not checked.
		/// </summary>
		public override void SetCertificateValidation()
		{
			if (verificationResult != 0)
			{
				return;
			}
			if (timestampsVerifications != null)
			{
				foreach (TmsVerification tsVerification in timestampsVerifications)
				{
					tsVerification.SetCertificateValidation();
					if (tsVerification.VerificationResult == VerificationResultEnum.NotAllCertificatesAreValid)
					{
						verificationResult = VerificationResultEnum.NotAllCertificatesAreValid;
						return;
					}
				}
			}
			base.SetCertificateValidation();
		}
	}
}
