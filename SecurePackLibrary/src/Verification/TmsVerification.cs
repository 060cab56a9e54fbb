using SBCryptoProv;
using SBHashFunction;
using SBHTTPTSPClient;
using SBTSPClient;
using SBTSPCommon;
using System;
using System.Collections.Generic;
using System.IO;

namespace SecurePackLibrary.Verification
{
	/// <summary>
	/// Verifies one trusted timestamp. It is either embedded in a signature, built from parsed TSP
	/// info, or stored as a separate token file checked against the content it stamps.
	/// </summary>
	public sealed class TmsVerification: GeneralVerification
	{
		private CertValidation signerCertValidation;

		private TElClientTSPInfo _TSPInfo;

		private TElHTTPTSPClient HttpTSPClient;

		public string TimestampFilePath
		{
			get
			{
				return filePathAndName;
			}
		}

		public CertValidation SignerCertValidation
		{
			get
			{
				return signerCertValidation;
			}
		}

		public TmsVerification(TElClientTSPInfo TSPInfo) : base(null)
		{
			_TSPInfo = TSPInfo;
		}

		public TmsVerification(string filePath) : base(filePath)
		{
			// Any parse result other than -1 marks the file as a standalone, detached timestamp
			// token.
			if (new TElClientTSPInfo().ParseCMS(File.ReadAllBytes(filePath)) != -1)
			{
				detached = true;
			}
		}

		public TmsVerification(bool isIntegrity, string cipherFileName, string fileName, DateTime verifiedCreationTime, bool detached, VerificationResultEnum verificationResult, DateTime? nextVerificationTime, List<CertValidation> signingCertValidations, CertValidation signerCertValidation) : base(isIntegrity, cipherFileName, fileName, verifiedCreationTime, detached, verificationResult, nextVerificationTime, signingCertValidations)
		{
			this.signerCertValidation = signerCertValidation;
			signerCertValidation.CertRequest += new EventHandler(CertRequestHandler);
		}

		private void SetUpTimestamp(TElClientTSPInfo TSPInfo)
		{
			try
			{
				signerCertValidation = new CertValidation(TSPInfo.GetSignerCertificate(), true);
				signerCertValidation.Validate(verifiedCreationTime);
			}
			catch (CertValidationException ex)
			{
				ex.EventExceptionAppeared();
			}
		}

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
					_TSPInfo = HttpTSPClient.TSPInfo;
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
		/// The whole token is read into memory and parsed. A nonzero parse result is recorded as
		/// the verification result and marks the token as corrupted.
		/// </summary>
		private bool VerifyDetachedAndSetResult(Stream streamToVerify, out bool isCorrupted, bool setResult)
		{
			HttpTSPClient = new TElHTTPTSPClient();
			using (Stream fileStream = GetFileStream())
			{
				using (MemoryStream memStream = new MemoryStream((int)fileStream.Length))
				{
					Utils.CopyStream(fileStream, memStream);
					// GetBuffer can return more bytes than were written, because the buffer
					// capacity is the file length, which may exceed what was copied.
					VerificationResultEnum res = (VerificationResultEnum)HttpTSPClient.TSPInfo.ParseCMS(memStream.GetBuffer());
					if (setResult)
					{
						verificationResult = res;
						isCorrupted = (verificationResult != 0);
						if (!isCorrupted)
						{
							HttpTSPClient.HashAlgorithm = HttpTSPClient.TSPInfo.HashAlgorithm;
							TElHashFunction hashFunc = new TElHashFunction(HttpTSPClient.HashAlgorithm, (TElCustomCryptoProvider)null);
							// The stamped content is hashed with the algorithm named in the token
							// and compared with the token's imprint. The token time becomes the
							// creation time even if the imprint does not match.
							hashFunc.Update(Utils.CopyStreamToBuffer(streamToVerify));
							verifiedCreationTime = HttpTSPClient.TSPInfo.Time;
							return isIntegrity = HttpTSPClient.ValidateImprint(HttpTSPClient.HashAlgorithm, hashFunc.Finish(), HttpTSPClient.TSPInfo.MessageImprint);
						}
						return false;
					}
					else
					{
						isCorrupted = false;
					}
				}
			}
			return true;
		}

		public override bool VerifyDetached(Stream streamToVerify, out bool isCorrupted)
		{
			return VerifyDetachedAndSetResult(streamToVerify, out isCorrupted, true);
		}

		public TElClientTSPInfo TSPInfo
		{
			get
			{
				return _TSPInfo;
			}
			set
			{
				_TSPInfo = value;
			}
		}

		public override void AdditionallySetCerts()
		{
			// signerCertValidation must already exist, as it does for a rebuilt result, because
			// only its certificate is replaced here.
			signerCertValidation.Cert = _TSPInfo.GetSignerCertificate();
			SetUpSigningCerts(_TSPInfo.Certificates);
			_TSPInfo = null;
		}

		public override void AdditionallySetProperties()
		{
			SetUpTimestamp(HttpTSPClient.TSPInfo);
			SetUpSigningCertValidations(HttpTSPClient.TSPInfo.Certificates, null);
			SetCertificateValidation();
			HttpTSPClient = null;
		}

		public override void Verify()
		{
			// A zero OLE date means the timestamp carries no time. The timestamp is then left
			// unverified and isIntegrity keeps its previous value.
			if (_TSPInfo.Time.ToOADate() != 0.0)
			{
				isIntegrity = true;
				verifiedCreationTime = _TSPInfo.Time;
				SetUpTimestamp(_TSPInfo);
				SetUpSigningCertValidations(_TSPInfo.Certificates, null);
				SetCertificateValidation();
			}
		}

		/// <summary>
		/// If the timestamp's signer certificate is invalid, the other certificates are not
		/// checked.
		/// </summary>
		public override void SetCertificateValidation()
		{
			if (verificationResult != 0)
			{
				return;
			}
			if (!signerCertValidation.IsOverallValid)
			{
				verificationResult = VerificationResultEnum.NotAllCertificatesAreValid;
			}
			else
			{
				base.SetCertificateValidation();
			}
		}
	}
}
