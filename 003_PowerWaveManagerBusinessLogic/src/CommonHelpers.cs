/*
 * Static helpers the business layer uses around a connected welding machine and its local save
 * folder. Machine queries go through the shared GARSAREXHelper.BLConnection: objects are found by
 * class ID with SearchObjects and GetClassId, and model strings, DIP banks and attributes read
 * from them decide machine type, master or slave role and weld profile capacity. Text helpers
 * filter names and key presses one character at a time, using the validity predicates and the
 * punctuation lists at the end of the class. Save-folder helpers read and write the SaveDirectory
 * registry value, check folder write access and move LoadedWelds.xml into a newly chosen folder.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using System.Security.Permissions;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using GARSAREX;
using GARSAREX.ArcLink;
using Microsoft.Win32;
using NLog;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.BusinessLogic.UtilityClasses;

namespace PowerWaveManager.BusinessLogic
{
	public static class CommonHelpers
	{
		/// <summary>
		/// Registry path under HKEY_CURRENT_USER that holds the SaveDirectory value read by
		/// GetSaveDirectory and written by InitializeSaveDirectory.
		/// </summary>
		public const string BaseRegistryKey = "Software\\Zalberix Electric\\WeldManager";

		/// <summary>
		/// Application folder with a trailing backslash, filled on the first StartUpFileLocation
		/// call and reused after that.
		/// </summary>
		private static string startupPath;

		/// <summary>
		/// File name of the loaded-welds list; InitializeSaveDirectory uses the same literal.
		/// </summary>
		public static string LoadedWeldsFileName => "LoadedWelds.xml";

		public static Task<bool> ResetMachine(bool restart = false)
		{
			return Task.Run(() =>
			{
				// The connection's retry and timeout settings are saved so the finally block can
				// put them back.
				int retries = GARSAREXHelpers.GARSAREXHelper.BLConnection.Retries;
				int timeout = GARSAREXHelpers.GARSAREXHelper.BLConnection.Timeout;
				try
				{
					// Zero retries and a 10000 timeout while resetting, so the reset request is
					// sent once.
					GARSAREXHelpers.GARSAREXHelper.BLConnection.Retries = 0;
					GARSAREXHelpers.GARSAREXHelper.BLConnection.Timeout = 10000;
					Task.Delay(1000);
					GARSAREXHelpers.WriteGeneral.SetReset(0);
				}
				catch (Exception ex)
				{
					// Only an exception whose exact type is ServerException, with error code
					// 19101, becomes a result: the task then returns true. Every other failure
					// propagates to whoever awaits the task.
					if (ex.GetType() == typeof(ServerException) && (int)((GARSAREX.ServerException)(ex)).error == 19101)
					{
						return true;
					}

					throw;
				}
				finally
				{
					// With restart set, the zero-retry settings stay on the connection after the
					// reset.
					if (!restart)
					{
						GARSAREXHelpers.GARSAREXHelper.BLConnection.Retries = retries;
						GARSAREXHelpers.GARSAREXHelper.BLConnection.Timeout = timeout;
					}
				}

				// A reset call that returned without an exception yields false.
				return false;
			});
		}

		public static bool IsSubArcMachine(int obj, ref bool isRedACDCMachine)
		{
			string hardwareVersion = string.Empty;
			string modelNumber = string.Empty;
			var flag = false;
			isRedACDCMachine = false;
			hardwareVersion = GARSAREXHelpers.ReadGeneral.GetHardwareVersion(obj);
			modelNumber = GARSAREXHelpers.ReadGeneral.GetModelNumber(obj);
			// The checks run in this order and the first substring match wins, so a model string
			// containing both 1000 and 300 is handled as the 1000 case.
			if (modelNumber.Contains("1000") == true)
			{
				flag = true;

				// isRedACDCMachine is set only for 1000 models whose hardware version lacks 4800.
				isRedACDCMachine = !hardwareVersion.Contains("4800");
			}
			else if (modelNumber.Contains("i400") == true)
			{
				flag = false;
				isRedACDCMachine = false;
			}
			else if (modelNumber.Contains("455") == true)
			{
				flag = false;
				isRedACDCMachine = false;
			}
			else if (modelNumber.Contains("355") == true)
			{
				flag = false;
				isRedACDCMachine = false;
			}
			else if (modelNumber.Contains("300") == true)
			{
				flag = false;
				isRedACDCMachine = false;
			}
			else if (modelNumber.Contains("DNGEN") == true)
			{
				// DNGEN models count as sub-arc but keep the false isRedACDCMachine set at the
				// start of the method.
				flag = true;
			}
			else
			{
				flag = false;
				isRedACDCMachine = false;
			}

			return flag;
		}

		public static string RemoveNonAscii(string value)
		{
			// Drops every character outside the printable ASCII range from space to tilde; for
			// example "Tëst\n" becomes "Tst".
			return Regex.Replace(value, @"[^ -~]+", string.Empty);
		}

		public static string RemoveWhitespace(string input)
		{
			// Removes all whitespace, including tabs and line breaks, not only spaces.
			return Regex.Replace(input, @"\s+", string.Empty);
		}

		public static bool IsValidMachineName(string machineName)
		{
			// With debug logging enabled, the checks below are skipped and any name, even null, is
			// accepted.
			if (logger.IsDebugEnabled)
			{
				return true;
			}

			// Otherwise a name needs at least two characters and must not equal "default" in any
			// letter case.
			return !string.IsNullOrEmpty(machineName) && machineName.Length >= 2
			                                          && string.Compare(machineName, "default", true) != 0;
		}

		public static string ToValidMachineNameString(string str)
		{
			return ToFilteredOrDefaultString(str, IsValidMachineNameKey, "default");
		}

		public static string ToValidCompanyNameString(string str)
		{
			return ToFilteredOrDefaultString(str, IsValidCompanyNameKey, "default");
		}

		/// <summary>
		/// Keeps, in order, only the characters the filter accepts; for example "My Weld#1" with
		/// IsValidMachineNameKey becomes "MyWeld1". An empty input, or one in which no character
		/// passes, returns defaultValue.
		/// </summary>
		public static string ToFilteredOrDefaultString(string str, ValidCharFilterDelegate filter, string defaultValue)
		{
			if (str.Length <= 0)
			{
				return defaultValue;
			}

			string text = string.Empty;
			string text2 = str;
			foreach (var c in text2)
			{
				if (filter.Invoke(c))
				{
					text += c;
				}
			}

			if (text.Length <= 0)
			{
				return defaultValue;
			}

			return text;
		}

		/// <summary>
		/// Letters and digits in any script (char.IsLetterOrDigit), plus hyphen and underscore.
		/// </summary>
		public static bool IsValidMachineNameKey(char c)
		{
			return char.IsLetterOrDigit(c) || IsAValidMachineNameNonAlphaCharacter(c);
		}

		/// <summary>
		/// Letters and digits plus the characters in ValidDomainNamePunctuation, which are dot and
		/// hyphen.
		/// </summary>
		public static bool IsValidCompanyNameKey(char c)
		{
			return char.IsLetterOrDigit(c) || IsAValidDomainNameNonAlphaCharacter(c);
		}

		/// <summary>
		/// Letters and digits plus ValidSerialNumberPunctuation, which are hyphen and underscore.
		/// </summary>
		public static bool IsValidSerialNumberKey(char c)
		{
			return char.IsLetterOrDigit(c) || IsAValidSerialNumberNonAlphaCharacter(c);
		}

		private static bool IsAValidMachineNameNonAlphaCharacter(char c)
		{
			return c == '-' || c == '_';
		}

		private static bool IsAValidDomainNameNonAlphaCharacter(char c)
		{
			return ValidDomainNamePunctuation.Contains(c);
		}

		private static bool IsAValidSerialNumberNonAlphaCharacter(char c)
		{
			return ValidSerialNumberPunctuation.Contains(c);
		}

		/// <summary>
		/// Backspace and tab must reach the text box unfiltered, so editing and focus movement keep
		/// working.
		/// </summary>
		public static bool IsAKeyThatMustBeHandled(char c)
		{
			return KeysThatMustBeHandled.Contains(c);
		}

		/// <summary>
		/// Key-press filter for a machine-name box; handled set to true means the key is rejected.
		/// Backspace and tab always pass, and whitespace is turned into a hyphen through keyChar. A
		/// valid character passes only while the current text is shorter than 60 characters, so the
		/// 61st is refused.
		/// </summary>
		public static void FilterMachineNameKeyPress(string text, ref char keyChar, out bool handled)
		{
			handled = false;
			if (IsAKeyThatMustBeHandled(keyChar))
			{
				return;
			}

			// A typed space becomes '-' before validation, so it is accepted like a hyphen.
			if (char.IsWhiteSpace(keyChar))
			{
				keyChar = '-';
			}

			if (IsValidMachineNameKey(keyChar) && text.Length < 60)
			{
				return;
			}

			handled = true;
		}

		/// <summary>
		/// Same contract as FilterMachineNameKeyPress but with the company-name character set;
		/// whitespace is rejected here rather than converted.
		/// </summary>
		public static void FilterCompanyNameKeyPress(string text, ref char keyChar, out bool handled)
		{
			handled = false;
			if (IsAKeyThatMustBeHandled(keyChar))
			{
				return;
			}

			if (IsValidCompanyNameKey(keyChar) && text.Length < 60)
			{
				return;
			}

			handled = true;
		}

		/// <summary>
		/// Accepts letters, digits, dot and hyphen while the text is under 60 characters. It uses
		/// the same character set as FilterCompanyNameKeyPress, so both filters give the same
		/// result.
		/// </summary>
		public static void FilterDomainNameKeyPress(string text, ref char keyChar, out bool handled)
		{
			handled = false;
			if (IsAKeyThatMustBeHandled(keyChar))
			{
				return;
			}

			if (char.IsLetterOrDigit(keyChar) || IsAValidDomainNameNonAlphaCharacter(keyChar))
			{
				if (text.Length < 60)
				{
					return;
				}
			}

			handled = true;
		}

		/// <summary>
		/// Asks IsSubArcMachine about object 0. The initial true in flag is overwritten there, so
		/// the result is true only for a 1000 model whose hardware version lacks 4800.
		/// </summary>
		public static bool IsMachineACDC1000RedMachine()
		{
			var objWS = 0;
			var flag = true;
			return IsSubArcMachine(objWS, ref flag) && flag;
		}

		/// <summary>
		/// Decides whether the connected machine is the master. A model string missing any of AC,
		/// DC or 1000 counts as master. For AC/DC 1000 models with exactly two embedded objects,
		/// class-8 objects are counted. With one, bit 0x20 of its DIP bank 4 decides, and a failed
		/// read gives false. With more than one the result is true, and with none it is false. With
		/// more than two embedded objects, the machine is master when the connection address equals
		/// the IP or the alternate IP read from object 2.
		/// </summary>
		public static bool IsMasterMachine(int objWS)
		{
			string modelNumber = GARSAREXHelpers.ReadGeneral.GetModelNumber(objWS);
			if (modelNumber.Contains("AC") && modelNumber.Contains("DC") && modelNumber.Contains("1000"))
			{
				var numberOfEmbeddedObjects = GARSAREXHelpers.ReadGeneral.GetNumberOfEmbeddedObjects(objWS);
				if (numberOfEmbeddedObjects == 2)
				{
					int[] array = GARSAREXHelpers.GARSAREXHelper.BLConnection.SearchObjects();
					var num2 = 0;
					var theObjId = 0;
					for (var i = 0; i < array.Length; i++)
					{
						if (GARSAREXHelpers.ReadGeneral.GetClassId(i) == 8)
						{
							num2++;
							theObjId = i;
						}
					}

					if (num2 == 1)
					{
						try
						{
							return (GARSAREXHelpers.ReadEthernet.GetDipsBank4(theObjId) & 32) != 0;
						}
						catch
						{
							return false;
						}
					}

					if (num2 > 1)
					{
						return true;
					}
				}
				else if (numberOfEmbeddedObjects > 2)
				{
					// The raw addresses go through Functions.conv_endian, then through their
					// decimal string into the Int64 IPAddress constructor. The ToString of that
					// address is compared with the connection's address string.
					string text = Functions.conv_endian(GARSAREXHelpers.ReadEthernet.GetIPAddress(2)).ToString();
					string text2 = Functions.conv_endian(GARSAREXHelpers.ReadEthernet.GetAlternateIP(2)).ToString();
					System.Net.IPAddress iPAddress = new System.Net.IPAddress(Convert.ToInt64(text));
					System.Net.IPAddress iPAddress2 = new System.Net.IPAddress(Convert.ToInt64(text2));
					return GARSAREXHelpers.GARSAREXHelper.BLConnection.Address == iPAddress.ToString()
					       || GARSAREXHelpers.GARSAREXHelper.BLConnection.Address == iPAddress2.ToString();
				}
			}
			else
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Multiplies by 3225/8192 (about 0.3937) in 64-bit arithmetic and adds 4096, half of 8192,
		/// before the 13-bit shift so the result rounds to nearest. For example, 100 gives 326596
		/// &gt;&gt; 13 = 39.
		/// </summary>
		public static int ConvertWFSMetricToEnglish(int wfs)
		{
			return (int)((wfs * 3225L + 4096) >> 13);
		}

		/// <summary>
		/// Multiplies by 10404/4096 (about 2.540) and truncates with the 12-bit shift. For example,
		/// 39 gives 405756 &gt;&gt; 12 = 99, so a round trip starting from 100 comes back as 99.
		/// </summary>
		public static int ConvertWFSEnglishToMetric(int wfs)
		{
			return (int)((wfs * 10404L) >> 12);
		}

		/// <summary>
		/// Returns the profile capacity and fills the two ref values from the production-monitoring
		/// object. When both attributes can be read, the capacity is 200. An ArcLinkError on either
		/// read is taken as no extension, and the result is 32 profiles in BBRAM. Any other failure
		/// is wrapped in a new exception that keeps the original as its inner exception.
		/// </summary>
		public static ushort MachineWeldProfileExtensionProperties(int prodMonObjId,
			ref ushort numberOfProfilesCurrently, ref ushort flashSectionBeingUsed)
		{
			try
			{
				numberOfProfilesCurrently = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadShortAttribute(prodMonObjId,
					GARSAREX.ArcLink.Attributes.ProductionMonitoring.NumberOfProfilesCurrently);
				flashSectionBeingUsed = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadShortAttribute(prodMonObjId,
					GARSAREX.ArcLink.Attributes.ProductionMonitoring.FlashSectionBeingUsed);
				return 200;
			}
			catch (ArcLinkError)
			{
				// The ref values are reset here too, so callers see the 32/BBRAM fallback even
				// when the first read had already succeeded.
				numberOfProfilesCurrently = 32;
				flashSectionBeingUsed = (ushort)ProfileExtensionPrimaryStore.BBRAM;
				return 32;
			}
			catch (Exception ex)
			{
				throw new Exception("Error initializing weld profiles.", ex);
			}
		}

		/// <summary>
		/// True only when the 200-profile capacity came back, meaning both extension attributes
		/// could be read.
		/// </summary>
		public static bool MachineHasWeldProfileExtension(int prodMonObjId)
		{
			var numberOfProfilesCurrently = (ushort)32;
			var flashSectionBeingUsed = (ushort)ProfileExtensionPrimaryStore.BBRAM;
			return MachineWeldProfileExtensionProperties(prodMonObjId, ref numberOfProfilesCurrently,
				ref flashSectionBeingUsed) == 200;
		}

		/// <summary>
		/// A negative object ID, such as the -1 that FirstObjectWithClassID returns when nothing
		/// matches, gives false without touching the connection.
		/// </summary>
		public static bool IsNewProdMonSupported(int prodMonObjId)
		{
			return prodMonObjId >= 0 && MachineHasWeldProfileExtension(prodMonObjId);
		}

		/// <summary>
		/// Yields the attribute value, or 32 after an ArcLinkError.
		/// </summary>
		public static ushort MachineNumberOfProfilesCurrently(int prodMonObjId)
		{
			var numberOfProfilesCurrently = (ushort)32;
			var flashSectionBeingUsed = (ushort)ProfileExtensionPrimaryStore.BBRAM;
			MachineWeldProfileExtensionProperties(prodMonObjId, ref numberOfProfilesCurrently, ref flashSectionBeingUsed);
			return numberOfProfilesCurrently;
		}

		public static ushort MachineWeldProfileCapacity(int prodMonObjId)
		{
			var numberOfProfilesCurrently = (ushort)32;
			var flashSectionBeingUsed = (ushort)ProfileExtensionPrimaryStore.BBRAM;
			return MachineWeldProfileExtensionProperties(prodMonObjId, ref numberOfProfilesCurrently,
				ref flashSectionBeingUsed);
		}

		/// <summary>
		/// Finds the first object with class ID 17 and asks it for the capacity. With no such
		/// object, or no connection, the result is the default 32.
		/// </summary>
		public static ushort MachineWeldProfileCapacity()
		{
			return ArcLinkFunction<ushort>(17, MachineWeldProfileCapacity,
				32);
		}

		/// <summary>
		/// Casts the FlashSectionBeingUsed value straight to the enum: 0 is BBRAM, 1 is Flash_1 and
		/// 2 is Flash_2. The ArcLinkError fallback is BBRAM.
		/// </summary>
		public static ProfileExtensionPrimaryStore MachineWeldProfilePrimaryStore(int prodMonObjId)
		{
			var numberOfProfilesCurrently = (ushort)32;
			var flashSectionBeingUsed = (ushort)ProfileExtensionPrimaryStore.BBRAM;
			MachineWeldProfileExtensionProperties(prodMonObjId, ref numberOfProfilesCurrently, ref flashSectionBeingUsed);
			return (ProfileExtensionPrimaryStore)flashSectionBeingUsed;
		}

		/// <summary>
		/// True while fewer profiles exist than the capacity allows, for example 32 current against
		/// 200. The ArcLinkError fallback compares 32 with 32 and gives false.
		/// </summary>
		public static bool MachineNeedsToExtendProfiles(int prodMonObjId)
		{
			var numberOfProfilesCurrently = (ushort)32;
			var flashSectionBeingUsed = (ushort)ProfileExtensionPrimaryStore.BBRAM;
			var prodMonNumberOfProfilesCapacity = MachineWeldProfileExtensionProperties(prodMonObjId,
				ref numberOfProfilesCurrently, ref flashSectionBeingUsed);
			return numberOfProfilesCurrently < prodMonNumberOfProfilesCapacity;
		}

		/// <summary>
		/// Runs function on the first object of the given class. When FirstObjectWithClassID gives
		/// -1, it logs at debug level and returns defaultValue instead. Exceptions thrown by
		/// function are not caught here.
		/// </summary>
		public static T ArcLinkFunction<T>(int classID, Delegate_ArcLinkFunction<T> function, T defaultValue)
		{
			int num = FirstObjectWithClassID(classID);
			if (num >= 0)
			{
				return function.Invoke(num);
			}

			logger.Debug(string.Format("Object with class ID {0} not found.", classID));
			return defaultValue;
		}

		/// <summary>
		/// Scans the SearchObjects result in returned order and stops at the first match. -1 stands
		/// for no connection, a null list or no object of that class.
		/// </summary>
		public static int FirstObjectWithClassID(int classID)
		{
			if (GARSAREXHelpers.GARSAREXHelper.BLConnection == null)
			{
				return -1;
			}

			int[] array = GARSAREXHelpers.GARSAREXHelper.BLConnection.SearchObjects();
			if (array == null)
			{
				return -1;
			}

			foreach (int num in array)
			{
				if (IsAnObjectWithClassID(classID, num))
				{
					logger.Debug(string.Format("Found object {0} with class id {1}", num, classID));
					return num;
				}
			}

			return -1;
		}

		public static bool IsAnObjectWithClassID(int classID, int objectId)
		{
			if (GARSAREXHelpers.GARSAREXHelper.BLConnection == null)
			{
				return false;
			}

			// An ArcLinkError while reading the class ID counts as no match, so one unreadable
			// object does not stop the scan in FirstObjectWithClassID.
			try
			{
				if (GARSAREXHelpers.ReadGeneral.GetClassId(objectId) == classID)
				{
					return true;
				}
			}
			catch (ArcLinkError)
			{
			}

			return false;
		}

		/// <summary>
		/// Runs theWorker on the thread pool, passing a token that is cancelled after timeout and
		/// waitInterval as its polling interval. The worker must check the token itself; the token
		/// given to Task.Run only stops a task that has not started yet. An
		/// OperationCanceledException is logged and not rethrown, so callers cannot tell a timeout
		/// from completion.
		/// </summary>
		public static async Task WaitForCompletion(Action<CancellationToken, int> theWorker, int timeout,
			int waitInterval = 250)
		{
			var src = new CancellationTokenSource();
			src.CancelAfter(timeout);
			try
			{
				await Task.Run(delegate
				{
					theWorker.Invoke(src.Token, waitInterval);
					return;
				}, src.Token);
			}
			catch (OperationCanceledException ex)
			{
				logger.Error(ex, "Cancelled task");
			}
		}

		public static async Task WaitForProcessMonitorReady(int pmObj)
		{
			logger.Debug("Entering WaitForProcessMonitorReady");
			try
			{
				await Task.Run(delegate
				{
					// The loop ends in one of three ways. It ends when the process monitor object
					// is initialized, or when the object has been seen ready on 11 polls
					// (countDown goes from 10 down to -1). It also ends after 41 sleeps of 250,
					// when num reaches 10250 and exceeds 10000.
					var countDown = 10;
					var num = 0;
					logger.Trace(string.Format(
						"WaitForProcessMonitorReady: async task initiated with countDown {0:d} interval {1:d} and timeout {2:d}.",
						countDown, 250, 10000));
					while (true)
					{
						if (GARSAREXHelpers.GARSAREXHelper.ProcessMonitorObjectIsInitialized(pmObj))
						{
							logger.Debug("PM object initialized");
							break;
						}

						// The && keeps countDown unchanged on polls where the object is not ready,
						// so the ready polls need not be consecutive.
						if (GARSAREXHelpers.GARSAREXHelper.ArcLinkObjectIsReady(pmObj) && --countDown < 0)
						{
							logger.Debug("PM object is ready");
							break;
						}

						Thread.Sleep(250);
						num += 250;
						if (num > 10000)
						{
							break;
						}
					}

					logger.Debug("Exiting Task");
				});
			}
			catch (OperationCanceledException ex)
			{
				logger.Error(ex, "Cancelled task");
			}

			logger.Debug("Leaving WaitForProcessMonitorReady");
		}

		/// <summary>
		/// Polls SystemIsReady every 250 until it returns true or timeout/250 attempts have been
		/// made; the default 10000 allows 40. An exception counts as not ready. A sleep follows
		/// every attempt, including the successful one. A timeout under 250 makes zero attempts and
		/// returns false.
		/// </summary>
		public static bool WaitForSystemIsReady(int timeout = 10000)
		{
			if (GARSAREXHelpers.GARSAREXHelper.BLConnection == null)
			{
				return false;
			}

			var num = 0;
			var num2 = timeout / 250;
			var flag = false;
			while (!flag && num++ < num2)
			{
				try
				{
					flag = GARSAREXHelpers.GARSAREXHelper.SystemIsReady();
				}
				catch
				{
				}

				Thread.Sleep(250);
			}

			return flag;
		}

		/// <summary>
		/// Sends the consumable serial number as a length-prefixed byte block. The first two bytes
		/// hold the length, passed through Functions.conv_endian, followed by at most 32 UTF-8
		/// bytes. For example, "AB12" gives a 6-byte array with length 4. Null or empty input sends
		/// only the two zero length bytes. Returns false on no connection, a negative object ID or
		/// any failure; failures are logged.
		/// </summary>
		public static bool WriteConsSerialNumber(int wdObj, string sValue)
		{
			var flag = false;
			try
			{
				if (GARSAREXHelpers.GARSAREXHelper.BLConnection == null || wdObj < 0)
				{
					return false;
				}

				if (string.IsNullOrEmpty(sValue))
				{
					sValue = string.Empty;
				}

				byte[] array = null;
				if (sValue.Length > 0)
				{
					var bytes = Encoding.UTF8.GetBytes(sValue);
					var num = bytes.Length < 32 ? bytes.Length : 32;
					var value = (ushort)num;
					array = new byte[num + 2];
					Array.Copy(BitConverter.GetBytes(Functions.conv_endian(value)), 0, array, 0, 2);
					Array.Copy(bytes, 0, array, 2, num);
				}
				else
				{
					array = new byte[]
					{
						0,
						0
					};
				}

				GARSAREXHelpers.Action.WireDriveSetConsSerialNum(wdObj, array);
				flag = true;
			}
			catch (Exception ex)
			{
				logger.Error(ex);
				flag = false;
			}

			return flag;
		}

		/// <summary>
		/// Same block layout as WriteConsSerialNumber but capped at 16 UTF-8 bytes, so a 20-byte
		/// name is cut to its first 16 bytes and the array holds 18.
		/// </summary>
		public static bool WriteWireDriveName(int wdObj, string sValue)
		{
			var flag = false;
			try
			{
				if (GARSAREXHelpers.GARSAREXHelper.BLConnection == null || wdObj < 0)
				{
					return false;
				}

				if (string.IsNullOrEmpty(sValue))
				{
					sValue = string.Empty;
				}

				byte[] array = null;
				if (sValue.Length > 0)
				{
					var bytes = Encoding.UTF8.GetBytes(sValue);
					var num = bytes.Length < 16 ? bytes.Length : 16;
					var value = (ushort)num;
					array = new byte[num + 2];
					Array.Copy(BitConverter.GetBytes(Functions.conv_endian(value)), 0, array, 0, 2);
					Array.Copy(bytes, 0, array, 2, num);
				}
				else
				{
					array = new byte[]
					{
						0,
						0
					};
				}

				GARSAREXHelpers.Action.WireDriveSetWireDriveName(wdObj, array);
				flag = true;
			}
			catch (Exception ex)
			{
				logger.Error(ex);
				flag = false;
			}

			return flag;
		}

		/// <summary>
		/// Builds a file name from an optional prefix, the machine's user names and the current
		/// time. For example, prefix "Log", Ethernet user name "Cell3", module user name "WD1" and
		/// extension ".xml" give "Log_Cell3_WD1_", then the timestamp, then ".xml". Returns an
		/// empty string when there is no connection.
		/// </summary>
		public static string SaveFileName(string prefix, string extension)
		{
			if (GARSAREXHelpers.GARSAREXHelper.BLConnection == null)
			{
				return string.Empty;
			}

			var text = string.Empty;
			var text2 = string.Empty;
			var id = GARSAREXHelpers.GARSAREXHelper.FindMasterEthernetObject();
			var objectId = GARSAREXHelpers.GARSAREXHelper.GetObjectId(new List<ObjectClass>
			{
				ObjectClass.Ethernet,
				ObjectClass.OseMonitor
			});
			try
			{
				// A failed read of the Ethernet user name is only logged as a warning and leaves
				// the name empty. The module user name read below has no such guard.
				if (id >= 0)
				{
					text = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadStringAttribute(id, Attributes.Ethernet.UserName);
				}
			}
			catch (Exception ex)
			{
				logger.Warn(ex);
			}

			if (objectId >= 0)
			{
				text2 = GARSAREXHelpers.GARSAREXHelper.BLConnection.ReadStringAttribute(objectId, Attributes.Module.UserName);
			}

			// An empty Ethernet name, or one equal to "default" in any case, is left out, so only
			// the module user name is used.
			if (!string.IsNullOrEmpty(text) && string.Compare(text, "default", StringComparison.OrdinalIgnoreCase) != 0)
			{
				text = string.Format("{0}_{1}", text, text2);
			}
			else
			{
				text = string.Format("{0}", text2);
			}

			// The timestamp pattern is formatted with the Localizer culture, so the MMM month
			// abbreviation follows the UI language.
			return string.Format("{0}{1}{2}_{3}{4}", prefix, !string.IsNullOrEmpty(prefix) ? "_" : string.Empty, text,
				DateTime.Now.ToString("yyyyMMMdd_HH.mm.ss",
					new CultureInfo(Localizer.CultureName)), extension);
		}

		/// <summary>
		/// Returns " - Master" or " - Slave" for 1000 models. "-Lead" or "-Trail" is appended for a
		/// master whose hardware version contains 4800. Other models, a negative objWS, or a failed
		/// read of objEN's DIP bank give an empty string.
		/// </summary>
		public static string GetMachinePowerSourceRole(int objWS, int objEN = -1)
		{
			var text = " - ";
			var flag = false;
			var flag2 = false;
			var flag3 = false;
			var flag4 = false;
			if (objWS > -1)
			{
				string hardwareVersion = GARSAREXHelpers.ReadGeneral.GetHardwareVersion(objWS);
				string modelNumber = GARSAREXHelpers.ReadGeneral.GetModelNumber(objWS);
				// flag marks a 1000 model, and flag2 marks a hardware version without 4800.
				if (modelNumber.Contains("1000"))
				{
					flag = true;

					flag2 = !hardwareVersion.Contains("4800");
				}

				if (flag)
				{
					if (flag2)
					{
						// When an Ethernet object is given, bits 0x80 and 0x20 of its DIP bank 4
						// both clear mean slave. Without one, slave is the opposite of
						// IsMasterMachine.
						if (objEN != -1)
						{
							try
							{
								byte dipsBank = GARSAREXHelpers.ReadModule.GetDipsBank4(objEN);
								if ((dipsBank & 0x80) == 0 && (dipsBank & 0x20) == 0)
								{
									flag3 = true;
								}
							}
							catch (ArcLinkError)
							{
								// Clearing flag here makes the method return an empty string.
								flag = false;
								flag3 = false;
							}
						}
						else
						{
							flag3 = !IsMasterMachine(objWS);
						}
					}
					else if (objWS != -1 && GARSAREXHelpers.ReadGeneral.GetClassId(objWS) == 32768)
					{
						// For 4800 hardware, a class ID of 32768 on objWS marks a slave.
						flag3 = true;
					}

					if (flag2 == false)
					{
						// Lead or trail comes from DIP bank 2 of object 0: bits 0x1 and 0x4 both
						// set (mask 5) mean lead. So 0x05 or 0x07 gives lead, and 0x04 gives
						// trail.
						var dipsBank2 = GARSAREXHelpers.ReadModule.GetDipsBank2(0);
						if ((dipsBank2 & 5) == 5)
						{
							flag4 = true;
						}
						else
						{
							flag4 = false;
						}
					}
				}

				if (flag)
				{
					// Example: 4800 hardware that is not class 32768, with DIP bank 2 equal to 5,
					// gives " - Master-Lead". A slave never gets the suffix.
					text += flag3 ? "Slave" : "Master";
					if (flag2)
					{
						return text;
					}

					if (!flag3)
					{
						text += flag4 ? "-Lead" : "-Trail";
					}
				}
				else
				{
					text = string.Empty;
				}
			}
			else
			{
				text = string.Empty;
			}

			return text;
		}

		/// <summary>
		/// pos counts from bit 0; for example, val 5 with pos 2 is true and with pos 1 is false.
		/// </summary>
		public static bool IsBitSet(int val, int pos)
		{
			return (val & (1 << pos)) != 0;
		}

		/// <summary>
		/// Reads SaveDirectory from BaseRegistryKey under HKEY_CURRENT_USER. A missing key, a
		/// missing value or any error gives an empty string.
		/// </summary>
		public static string GetSaveDirectory()
		{
			logger.Trace(string.Format("PreferencesForm.GetSaveDirectory - called on thread={0}.",
				Thread.CurrentThread.ManagedThreadId));
			try
			{
				var result = string.Empty;
				using (var subKey = Registry.CurrentUser.OpenSubKey(BaseRegistryKey, false))
				{
					if (subKey?.GetValue("SaveDirectory") != null)
					{
						result = Convert.ToString((string)subKey.GetValue("SaveDirectory"));
					}
				}

				logger.Trace("GetSaveDirectory: SaveDirectory registry entry=" + result + ".");
				return result;
			}
			catch (Exception ex)
			{
				logger.Error(ex);
				logger.Trace("GetSaveDirectory: SaveDirectory registry entry not found.");
				return string.Empty;
			}
		}

		/// <summary>
		/// A save folder must exist, must not be the application folder itself and must pass
		/// CheckDirectoryWritePermission.
		/// </summary>
		public static bool IsValidSaveDirectory(string saveDirectory)
		{
			if (!Directory.Exists(saveDirectory))
			{
				return false;
			}

			if (saveDirectory.Equals(StartUpFileLocation(), StringComparison.OrdinalIgnoreCase))
			{
				return false;
			}

			var flag = CheckDirectoryWritePermission(saveDirectory);
			logger.Trace(string.Format(
				"IsValidSaveDirectory: evaluating saveDirectory={0} hasAccessRights={1}", saveDirectory,
				flag));
			return flag;
		}

		/// <summary>
		/// Returns the application folder with a trailing backslash, with fileName appended when
		/// given. For example, StartUpFileLocation("LoadedWelds.xml") gives that file's full path
		/// in the folder of the executing assembly.
		/// </summary>
		public static string StartUpFileLocation(string fileName = null)
		{
			if (startupPath != null)
			{
				return startupPath + (fileName ?? string.Empty);
			}

			startupPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\";
			logger.Trace("StartUpFileLocation: Application.StartupPath=" + startupPath + ".");
			return startupPath + (fileName ?? string.Empty);
		}

		/// <summary>
		/// On Windows, the directory's access rules, inherited ones included, are checked against
		/// the current user's SID and group SIDs. A rule counts only when its rights contain every
		/// bit of 278. Access is granted only if some matching rule allows and none denies. An
		/// unreadable ACL or rule list, or no current identity, gives false.
		/// </summary>
		public static bool CheckDirectoryWritePermission(string directoryPath)
		{
			logger.Trace(string.Format(
				"PreferencesForm.check_directory_write_permission - called on thread={0}.",
				Thread.CurrentThread.ManagedThreadId));
			var result = false;
			var flag = false;
			logger.Trace(string.Format("check_directory_write_permission: WindowsIdentity path={0}", directoryPath));
			// Mono has no Windows access control lists or account ids: there a file made (and
			// removed) in the directory tells whether it can be written.
			if (Environment.OSVersion.Platform == PlatformID.Unix)
			{
				try
				{
					using (File.Create(Path.Combine(directoryPath, Path.GetRandomFileName()), 1, FileOptions.DeleteOnClose)) { }
					return true;
				}
				catch
				{
					return false;
				}
			}
			// The FileIOPermission object is built only for the trace log and does not affect the
			// result.
			if (logger.IsTraceEnabled)
			{
				var permission = new FileIOPermission(PermissionState.None)
				{
					AllLocalFiles = FileIOPermissionAccess.PathDiscovery
				};
				logger.Trace(string.Format("check_directory_write_permission: FileIOPermission permission requested={0}",
					permission));
			}

			var current = WindowsIdentity.GetCurrent();
			if (current != null)
			{
				logger.Trace(string.Format("check_directory_write_permission: WindowsIdentity name={0}, user={1}",
					current.Name, current.User));
				DirectorySecurity directorySecurity;
				try
				{
					directorySecurity = Directory.GetAccessControl(directoryPath);
				}
				catch
				{
					directorySecurity = null;
					return false;
				}

				logger.Trace(string.Format("check_directory_write_permission: accessControlList={0} type={1}",
					directorySecurity, directorySecurity.AuditRuleType));
				AuthorizationRuleCollection authorizationRuleCollection;
				try
				{
					authorizationRuleCollection =
						directorySecurity.GetAccessRules(true, true, typeof(SecurityIdentifier));
				}
				catch
				{
					authorizationRuleCollection = null;
				}

				if (authorizationRuleCollection == null)
				{
					return false;
				}

				if (logger.IsDebugEnabled)
				{
					var accessRules = directorySecurity.GetAccessRules(true, true, typeof(NTAccount));
					logger.Trace(string.Format(
						"check_directory_write_permission: accessControlList rules are protected={0}, rule count for type NTAccount={1} SecurityIdentifier={2}",
						directorySecurity.AreAccessRulesProtected, accessRules.Count,
						authorizationRuleCollection.Count));
				}

				foreach (FileSystemAccessRule fileSystemAccessRule in authorizationRuleCollection)
				{
					logger.Trace(string.Format("check_directory_write_permission: access rule={0} identity={1} rights={2}",
						fileSystemAccessRule, fileSystemAccessRule.IdentityReference.Value,
						fileSystemAccessRule.FileSystemRights));
					var identityReference = fileSystemAccessRule.IdentityReference;
					// Rules for other identities are skipped.
					if (identityReference != current.User && !current.Groups.Contains(identityReference))
					{
						continue;
					}

					logger.Trace(string.Format(
						"check_directory_write_permission: matching {0} rights using identity {1}",
						current.Groups.Contains(identityReference) ? "group" : "individual user",
						identityReference.Value));
					// A rule with only part of the 278 mask is ignored, whether it allows or
					// denies.
					if ((278 & (int)fileSystemAccessRule.FileSystemRights) != 278)
					{
						continue;
					}

					logger.Trace(string.Format(
						"check_directory_write_permission: in this rule write access is {0}.",
						fileSystemAccessRule.AccessControlType == AccessControlType.Allow ? "allowed" :
						fileSystemAccessRule.AccessControlType == AccessControlType.Deny ? "denied" : "unspecified"));
					switch (fileSystemAccessRule.AccessControlType)
					{
						case AccessControlType.Allow:
							result = true;
							break;
						case AccessControlType.Deny:
							flag = true;
							break;
					}

					logger.Trace(
						string.Format("check_directory_write_permission: overall write access is now {0}.",
							result ? "allowed" : flag ? "denied" : "unspecified"));
				}
			}

			// A deny on any matching rule outweighs any allow, whatever the rule order.
			if (result)
			{
				return !flag;
			}

			return false;
		}

		/// <summary>
		/// Writes an XML declaration and an empty loadedWelds root into xmlDoc, so the saved file
		/// is a valid empty list. The document must start empty, because XmlDocument allows only
		/// one declaration and one root element.
		/// </summary>
		public static void InitializeDefaultLoadedWeldsXML(ref XmlDocument xmlDoc)
		{
			var newChild = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", "yes");
			xmlDoc.AppendChild(newChild);
			var element = xmlDoc.CreateElement("loadedWelds");
			element.InnerText = string.Empty;
			xmlDoc.AppendChild(element);
		}

		/// <summary>
		/// Moves the loaded-welds list to newSaveDirectory and stores that folder in the registry,
		/// returning true on success. When the two paths match case-insensitively and
		/// overrideCurrentDirectory is not set, nothing happens and the result is false.
		/// newSaveDirectory is joined to the file name as a plain prefix, so it needs a trailing
		/// separator.
		/// </summary>
		public static bool InitializeSaveDirectory(string currentSaveDirectory, string newSaveDirectory,
			bool overrideCurrentDirectory = false, bool forceCopyFromApplicationDirectory = false)
		{
			var result = false;
			if ((string.Compare(currentSaveDirectory, newSaveDirectory, StringComparison.OrdinalIgnoreCase) != 0) |
			    overrideCurrentDirectory)
			{
				var requestedDirectoryInfo = new DirectoryInfo(newSaveDirectory);
				if (!requestedDirectoryInfo.Exists)
				{
					requestedDirectoryInfo.Create();
				}

				var path = newSaveDirectory + "LoadedWelds.xml";
				DirectoryInfo requestedInfo = requestedDirectoryInfo;
				var attributes = requestedInfo.Attributes;
				var fileInfo = new FileInfo(path);
				var attributes2 = fileInfo.Attributes;
				var text = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\";
				var executionDirectory = new DirectoryInfo(text);
				DirectoryInfo currentExistingDirectory;
				var currentDirectory = Directory.Exists(currentSaveDirectory)
					? new DirectoryInfo(currentSaveDirectory)
					: new DirectoryInfo(text);
				var applicationDirectorySourcePath = StartUpFileLocation("LoadedWelds.xml");
				var currentFilePath = Directory.Exists(currentSaveDirectory)
					? currentSaveDirectory + "LoadedWelds.xml"
					: null;
				var item = new FileInfo(applicationDirectorySourcePath);
				var currentFileInfo = File.Exists(currentFilePath) ? new FileInfo(currentFilePath) : null;
				// The source is chosen in order. First comes the current folder's file, unless
				// forceCopyFromApplicationDirectory is set. Next comes a file already in the new
				// folder, unless overrideCurrentDirectory is set. Otherwise the application
				// folder's copy is used.
				if (currentFileInfo != null && currentFileInfo.Exists && !forceCopyFromApplicationDirectory)
				{
					currentExistingDirectory = currentDirectory;
					item = currentFileInfo;
				}
				else if (fileInfo.Exists && !overrideCurrentDirectory)
				{
					currentExistingDirectory = requestedInfo;
					item = fileInfo;
				}
				else
				{
					currentExistingDirectory = executionDirectory;
				}

				// Proceeds only when neither the new folder's nor the target file's attributes
				// equal ReadOnly. Otherwise a localized message is logged and false is returned.
				if (!attributes.Equals(FileAttributes.ReadOnly) && !attributes2.Equals(FileAttributes.ReadOnly))
				{
					// A source over 100 bytes in a different folder is copied over any file at the
					// target. Smaller sources, or a missing source, take the else branch.
					if (currentExistingDirectory.Exists && item.Exists && item.Length.CompareTo(100L) > 0)
					{
						if (!requestedInfo.FullName.Equals(currentExistingDirectory.FullName))
						{
							try
							{
								logger.Trace(string.Format("initialize_Save_Directory: copying {0} to {1}.",
									item.FullName, path));
								item.CopyTo(path, true);
								// After the copy the source file is removed, but only when its
								// folder is writable and is not the application folder. A failed
								// delete is ignored.
								if (!currentExistingDirectory.FullName.Equals(executionDirectory.FullName) &&
								    CheckDirectoryWritePermission(currentExistingDirectory.FullName))
								{
									try
									{
										item.Delete();
									}
									catch
									{
									}
								}
							}
							catch (Exception ex)
							{
								throw ex;
							}
						}
					}
					else
					{
						// The new folder gets a default file from InitializeDefaultLoadedWeldsXML
						// when it has none. The chosen source file is then deleted, provided its
						// folder is not the application folder and is writable.
						if (!fileInfo.Exists)
						{
							logger.Trace("initialize_Save_Directory: creating default LoadedWelds.xml in " + path + ".");
							var xmlDocument = new XmlDocument();
							InitializeDefaultLoadedWeldsXML(ref xmlDocument);
							xmlDocument.Save(path);
						}

						if (currentExistingDirectory.Exists && item.Exists &&
						    !currentExistingDirectory.FullName.Equals(executionDirectory.FullName) &&
						    CheckDirectoryWritePermission(currentExistingDirectory.FullName))
						{
							try
							{
								item.Delete();
							}
							catch
							{
							}
						}
					}

					// The registry value is written only after the file step completes. The key is
					// closed even if SetValue throws.
					var registryKey = Registry.CurrentUser.CreateSubKey(BaseRegistryKey);
					try
					{
						registryKey.SetValue("SaveDirectory", newSaveDirectory);
					}
					finally
					{
						registryKey?.Close();
					}

					result = true;
					logger.Trace("initialize_Save_Directory: " + newSaveDirectory + " written to registry.");
				}
				else
				{
					// The directory message replaces the file message when the folder itself is
					// read-only.
					var message = Localizer.GetLocalizedUIString("msg_FileReadOnly") + Environment.NewLine;
					var subMessage = Localizer.GetLocalizedUIString("msg_Attribute") + ": " + attributes2;
					if (attributes.Equals(FileAttributes.ReadOnly))
					{
						message = Localizer.GetLocalizedUIString("msg_DirectoryReadOnly") + Environment.NewLine;
						subMessage = Localizer.GetLocalizedUIString("msg_Attribute") + ": " + attributes2;
					}

					ErrorUtilities.LogError(message, subMessage);
					result = false;
				}
			}

			return result;
		}

		/// <summary>
		/// Characters the key-press filters always let through with handled left false.
		/// </summary>
		private static readonly List<char> KeysThatMustBeHandled = new List<char>
		{
			'\b',
			'\t'
		};

		private static readonly List<char> ValidDomainNamePunctuation = new List<char>
		{
			'.',
			'-'
		};

		private static readonly List<char> ValidSerialNumberPunctuation = new List<char>
		{
			'-',
			'_'
		};

		/// <summary>
		/// NLog logger for this class; its debug level also relaxes IsValidMachineName.
		/// </summary>
		private static Logger logger = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Predicate ToFilteredOrDefaultString uses to keep or drop one character.
		/// </summary>
		public delegate bool ValidCharFilterDelegate(char c);

		/// <summary>
		/// Reads a value from one ArcLink object ID, which ArcLinkFunction supplies.
		/// </summary>
		public delegate T Delegate_ArcLinkFunction<T>(int objectId);

		/// <summary>
		/// Where the machine keeps its weld profiles. The values match the numbers read as
		/// FlashSectionBeingUsed, with BBRAM (0) as the fallback.
		/// </summary>
		public enum ProfileExtensionPrimaryStore
		{
			BBRAM,
			Flash_1,
			Flash_2
		}
	}
}
