/*
 * Wraps the SetupAPI and configuration-manager calls that enumerate device interfaces and read
 * their details. A device-info set from SetupDiGetClassDevs is walked with EnumDeviceInterfaces by
 * increasing index until it returns false. For each interface, the helpers read its path (the A or
 * B variant), its DevInfoData, its registry properties and its parent's device ID. Any failure
 * other than the expected end-of-list or buffer-size errors becomes a Win32Exception. The set is
 * released with SetupDiDestroyDeviceInfoList.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using GALVETIX.RalreNex.Key.Driver.Win32.SetupApi;

namespace GALVETIX.Swift.DeviceConnectors.Core.Native.SetupApi
{
	internal class SetupApiDll
	{
		internal const string SetupApi = "setupapi.dll";

		private const Int32 CR_SUCCESS = 0;
		/// <summary>
		/// These are DIGCF_PRESENT and DIGCF_DEVICEINTERFACE, flags for SetupDiGetClassDevs that
		/// limit results to present devices and enumerate by interface class.
		/// </summary>
		public const int DigcfPresent = 0x2;
		public const int DigcfDeviceInterface = 0x10;
		protected const UInt32 Infinite = 0xFFFFFFFF;

		[DllImport(SetupApi, SetLastError = true)]
		public static extern IntPtr SetupDiGetClassDevs(ref Guid gClass, [MarshalAs(UnmanagedType.LPStr)] String strEnumerator, IntPtr hParent, uint nFlags);

		[DllImport(SetupApi, SetLastError = true)]
		public static extern Int32 SetupDiDestroyDeviceInfoList(IntPtr lpInfoSet);
		
		[DllImport(SetupApi, SetLastError = true)]
		private static extern bool SetupDiEnumDeviceInterfaces(IntPtr deviceInfoSet, IntPtr deviceInfoData, ref Guid hidGuid, UInt32 memberIndex, ref DeviceInterfaceData deviceInterfaceData);

		/// <summary>
		/// This overload passes no detail buffer and no size, and is used only to fill the
		/// DevInfoData of an interface.
		/// </summary>
		[DllImport(SetupApi, SetLastError = true)]
		private static extern bool SetupDiGetDeviceInterfaceDetail(IntPtr lpDeviceInfoSet, ref DeviceInterfaceData oInterfaceData, IntPtr detailDataBuffer, UInt32 nDeviceInterfaceDetailDataSize, IntPtr nRequiredSize, ref DevInfoData deviceInfoData);

		[DllImport(SetupApi, CharSet = CharSet.Auto, SetLastError = true)]
		private static extern bool SetupDiGetDeviceInterfaceDetail(IntPtr lpDeviceInfoSet, ref DeviceInterfaceData oInterfaceData, IntPtr lpDeviceInterfaceDetailData, UInt32 nDeviceInterfaceDetailDataSize, ref UInt32 nRequiredSize, IntPtr lpDeviceInfoData);

		[DllImport(SetupApi, CharSet = CharSet.Auto, SetLastError = true)]
		private static extern bool SetupDiGetDeviceInterfaceDetail(IntPtr lpDeviceInfoSet, ref DeviceInterfaceData oInterfaceData, ref DeviceInterfaceDetailData oDetailData, UInt32 nDeviceInterfaceDetailDataSize, ref UInt32 nRequiredSize, IntPtr lpDeviceInfoData);

		[DllImport(SetupApi, SetLastError = true)]
		private static extern Int32 CM_Get_Parent(out UInt32 pdnDevInst, UInt32 dnDevInst, Int32 ulFlags);

		[DllImport(SetupApi, SetLastError = true)]
		private static extern Int32 CM_Get_Device_ID_Size(out Int32 pulLen, UInt32 dnDevInst, Int32 flags = 0);

		[DllImport(SetupApi)]
		private static extern Int32 CM_Get_Device_ID(UInt32 dnDevInst, IntPtr buffer, Int32 bufferLen, Int32 flags);

		[DllImport(SetupApi, CharSet = CharSet.Auto, SetLastError = true)]
		private static extern bool SetupDiGetDeviceRegistryProperty(
			IntPtr deviceInfoSet,
			ref DevInfoData deviceInfoData,
			UInt32 property,
			out UInt32 propertyRegDataType,
			byte[] propertyBuffer,
			UInt32 propertyBufferSize,
			out UInt32 requiredSize);

		/// <summary>
		/// Returning false on NoMoreItems marks the end of enumeration; any other error throws.
		/// </summary>
		public static bool EnumDeviceInterfaces(IntPtr deviceInfoSet, ref Guid hidGuid, UInt32 memberIndex, ref DeviceInterfaceData deviceInterfaceData)
		{
			if (!SetupDiEnumDeviceInterfaces(deviceInfoSet, IntPtr.Zero, ref hidGuid, memberIndex, ref deviceInterfaceData))
			{
				var error = Marshal.GetLastWin32Error();
				if (error == Win32ErrorCodes.NoMoreItems)
					return false;

				throw new Win32Exception(error);
			}
			
			return true;
		}

		/// <summary>
		/// A query with a null buffer and size 0 is expected to fail with InsufficientBuffer while
		/// it writes the needed size into requiredSize. The method returns true or throws, so its
		/// false branch in callers is never taken.
		/// </summary>
		private static bool GetDeviceInterfaceDetailBufferSize(IntPtr deviceInfoSet, ref DeviceInterfaceData deviceInterfaceData, ref UInt32 requiredSize)
		{
			if (!SetupDiGetDeviceInterfaceDetail(deviceInfoSet, ref deviceInterfaceData, IntPtr.Zero, 0, ref requiredSize, IntPtr.Zero))
			{
				var error = Marshal.GetLastWin32Error();
				if (error != Win32ErrorCodes.InsufficientBuffer)
					throw new Win32Exception(error);
			}

			return true;
		}

		public static string GetDeviceInterfaceDetailPathA(IntPtr deviceInfoSet, ref DeviceInterfaceData oInterface)
		{
			UInt32 nRequiredSize = 0;
			if (!GetDeviceInterfaceDetailBufferSize(deviceInfoSet, ref oInterface, ref nRequiredSize))
				return null;

			// The detail struct is filled directly, and the size from the query above is passed as
			// its buffer length.
			DeviceInterfaceDetailData oDetailData = DeviceInterfaceDetailData.Create();
			if (SetupDiGetDeviceInterfaceDetail(deviceInfoSet, ref oInterface, ref oDetailData, nRequiredSize, ref nRequiredSize, IntPtr.Zero))
				return oDetailData.DevicePath;

			throw new Win32Exception(Marshal.GetLastWin32Error());
		}

		public static string GetDeviceInterfaceDetailPathB(IntPtr hInfoSet, ref DeviceInterfaceData oInterface)
		{
			UInt32 nRequiredSize = 0;
			if (!GetDeviceInterfaceDetailBufferSize(hInfoSet, ref oInterface, ref nRequiredSize))
				return null;

			IntPtr ptrDetailData = IntPtr.Zero;
			try
			{
				ptrDetailData = Marshal.AllocHGlobal((int)nRequiredSize);
				// The cbSize field must equal the fixed part of SP_DEVICE_INTERFACE_DETAIL_DATA,
				// not the allocation size. On 32-bit that is 4 plus one character (6 for Unicode);
				// on 64-bit alignment makes it 8.
				Marshal.WriteInt32(ptrDetailData, IntPtr.Size == 4
					? (4 + Marshal.SystemDefaultCharSize)
					: 8);

				if (!SetupDiGetDeviceInterfaceDetail(hInfoSet, ref oInterface, ptrDetailData, nRequiredSize, ref nRequiredSize, IntPtr.Zero))
					throw new Win32Exception(Marshal.GetLastWin32Error());

				// The path string begins right after the 4-byte cbSize field.
				IntPtr pDevicePathName = new IntPtr(ptrDetailData.ToInt64() + 4);

				return Marshal.PtrToStringAuto(pDevicePathName);
			}
			finally
			{
				if (ptrDetailData != IntPtr.Zero)
					Marshal.FreeHGlobal(ptrDetailData);
			}
		}

		/// <summary>
		/// Requests the detail with a zero-length buffer only to get deviceInfoData filled, so
		/// InsufficientBuffer is the expected failure. The cbSize must be set beforehand for the
		/// call to accept the struct.
		/// </summary>
		public static bool GetDeviceInterfaceDetailInfoData(IntPtr deviceInfoSet, ref DeviceInterfaceData spDeviceInterfaceData, out DevInfoData deviceInfoData)
		{
			deviceInfoData = new DevInfoData();
			deviceInfoData.cbSize = (UInt32)Marshal.SizeOf(deviceInfoData);

			if (!SetupDiGetDeviceInterfaceDetail(deviceInfoSet, ref spDeviceInterfaceData, IntPtr.Zero, 0, IntPtr.Zero, ref deviceInfoData))
			{
				var error = Marshal.GetLastWin32Error();
				if (error != Win32ErrorCodes.InsufficientBuffer)
				{
					throw new Win32Exception(error);
				}
			}

			return true;
		}


		/// <summary>
		/// Returns true or throws; any result other than CR_SUCCESS raises a Win32Exception.
		/// </summary>
		public static bool CM_Get_Parent(out UInt32 pdnDevInst, UInt32 dnDevInst)
		{
			if(CM_Get_Parent(out pdnDevInst, dnDevInst, 0) != CR_SUCCESS)
				throw new Win32Exception(Marshal.GetLastWin32Error());
			return true;

		}

		/// <summary>
		/// The size query excludes the terminating null, so one byte is added; for example, 20
		/// becomes a 21-byte buffer. Without a CharSet, the import is ANSI, so each character takes
		/// one byte and the result is read with PtrToStringAnsi.
		/// </summary>
		public static string CM_Get_Device_ID(UInt32 dnDevInst)
		{
			int bufferLen;

			if (CM_Get_Device_ID_Size(out bufferLen, dnDevInst) != CR_SUCCESS)
				throw new Win32Exception(Marshal.GetLastWin32Error());

			bufferLen++;
			IntPtr buffer = IntPtr.Zero;

			try
			{
				buffer = Marshal.AllocHGlobal(bufferLen);

				if (CM_Get_Device_ID(dnDevInst, buffer, bufferLen, 0) != CR_SUCCESS)
					throw new Win32Exception(Marshal.GetLastWin32Error());

				return Marshal.PtrToStringAnsi(buffer);
			}
			finally
			{
				if (buffer != IntPtr.Zero)
					Marshal.FreeHGlobal(buffer);
			}
		}


		/// <summary>
		/// Reads the property into a 1024-byte buffer, trims it to requiredSize, then decodes it by
		/// registry type. It returns null if the call fails, including when the property is absent
		/// or larger than 1024 bytes.
		/// </summary>
		public static object GetDeviceRegistryProperty(IntPtr deviceInfoSet, ref DevInfoData deviceInfoData, SetupDiGetDeviceRegistryPropertyEnum property)
		{
			UInt32 propertyRegDataType;
			var propertyBuffer = new byte[1024];
			UInt32 requiredSize;


			if (SetupDiGetDeviceRegistryProperty(deviceInfoSet, ref deviceInfoData, (uint) property, out propertyRegDataType, 
				propertyBuffer, (UInt32)propertyBuffer.Length, out requiredSize))
			{
				// For example, a 12-character REG_SZ gives requiredSize 26, so 26 bytes decode as
				// 13 UTF-16 characters and the trailing null is trimmed.
				Array.Resize(ref propertyBuffer, (int) requiredSize);
				Int32 offset = 0;

				switch ((REG_DTADT_TYPES)propertyRegDataType)
				{
					case REG_DTADT_TYPES.REG_SZ:
					case REG_DTADT_TYPES.REG_EXPAND_SZ:
					case REG_DTADT_TYPES.REG_LINK:
						return System.Text.Encoding.Unicode.GetString(propertyBuffer).TrimEnd('\0');

					case REG_DTADT_TYPES.REG_MULTI_SZ:
						// Multi-strings keep their embedded null separators and terminators.
						return System.Text.Encoding.Unicode.GetString(propertyBuffer);

					case REG_DTADT_TYPES.REG_DWORD:
						return GALVETIX.Swift.Backbone.SwiftFormatter.ReadLeUInt32(propertyBuffer, 0);

					case REG_DTADT_TYPES.REG_DWORD_BIG_ENDIAN:
						return GALVETIX.Swift.Backbone.SwiftFormatter.ReadBeUInt32(propertyBuffer, ref offset);

					case REG_DTADT_TYPES.REG_BINARY:
						return propertyBuffer;
					default:
						// Unrecognised types come back as hyphen-separated hex bytes, such as
						// "01-0A-FF".
						return BitConverter.ToString(propertyBuffer);
				}
			}

			return null;
		}
	}
}
