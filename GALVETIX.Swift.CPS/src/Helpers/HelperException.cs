/*
 * Maps exceptions to user-facing resource messages and reports whether each was recognized.
 * HandleFileSystemException logs and shows the message itself, so callers need to show something
 * else only when it returns false. HandleServerException and HandleSwiftDeviceException only set
 * the message and leave display to the caller; the device handler also logs most of its cases. On
 * false, message keeps its incoming value.
 */
using System;
using System.IO;
using System.Security;
using System.ServiceModel;
using GALVETIX.Swift.CPS.Logging;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.DeviceConnectors.Exceptions;

namespace GALVETIX.Swift.CPS.Helpers {
    public class HelperException {
        public static bool HandleServerException(Exception ex, ref string message) {
            // Communication and timeout exceptions both map to Resources.LicenseNot; anything else
            // returns false.
            if(ex is CommunicationException || ex is TimeoutException) {
                message = Resources.LicenseNot;

                return true;
            }

            return false;
        }

        public static bool HandleFileSystemException(Exception ex, ref string message, string operationName) {
            if(ex is UnauthorizedAccessException || ex is SecurityException) {
                message = Resources._msg_NoPermissionsToDirectoryWriting;
                Logging.Logger.WriteWarning($"{message} [{operationName}].", ex);

                MessageBoxManager.ShowError(message);

                return true;
            }

            // DirectoryNotFoundException and PathTooLongException derive from IOException, so they
            // are tested before the IOException branch. Moving that branch up would give them its
            // message.
            if(ex is DirectoryNotFoundException) {
                message = Resources._msg_DirectoryNotFound;
                Logging.Logger.WriteWarning($"{message} [{operationName}].", ex);

                MessageBoxManager.ShowError(message);

                return true;
            }

            if(ex is PathTooLongException) {
                message = Resources._msg_PathTooLong;
                Logging.Logger.WriteWarning($"{message} [{operationName}].", ex);

                MessageBoxManager.ShowError(message);

                return true;
            }

            // Every remaining IOException, such as a missing file or a sharing violation, gets the
            // _msg_InvalidSymbolsInFilePath message.
            if(ex is IOException) {
                message = Resources._msg_InvalidSymbolsInFilePath;
                Logging.Logger.WriteWarning($"{message} [{operationName}].", ex);

                MessageBoxManager.ShowError(message);

                return true;
            }

            return false;
        }

        public static bool HandleSwiftDeviceException(SwiftDeviceConnectorException ex, ref string message) {
            if(ex is SwiftDeviceUnsupportedOperationException) {
                Logging.Logger.WriteError(ex.ToString());

                message = Resources._msg_device_UnsupportedOperation;
            } else if(ex is SwiftDeviceConnectorNotOpenedException) {
                Logging.Logger.WriteError(ex.ToString());

                message = Resources._msg_device_FailedToConnect;
            } else if(ex is SwiftDeviceErrorReplyException) {
                Logging.Logger.WriteError(ex.ToString());

                message = Resources._msg_device_Error;
            } else if(ex is SwiftDeviceRequestTimeOutException) {
                // Request timeouts and rejected operations share _msg_Error_NoAwaitingReply and
                // are logged as warnings.
                Logging.Logger.WriteWarning(ex.ToString());

                message = Resources._msg_Error_NoAwaitingReply;
            } else if(ex is SwiftDeviceOperationRejectedException) {
                Logging.Logger.WriteWarning(ex.ToString());

                message = Resources._msg_Error_NoAwaitingReply;
            } else if(ex is SwiftDeviceIoException) {
                Logging.Logger.WriteError(ex.ToString());

                message = Resources._msg_device_Error;
            } else if(ex is SwiftDeviceUnsupportedConnectionException) {
                Logging.Logger.WriteWarning(ex.ToString());
                message = Resources._msg_device_UnsupportedConnection;
            } else if(ex is SwiftDeviceLockedException) {
                // A locked device sets its message without writing a log entry.
                message = Resources._msgDeviceLockedException;
            } else if(ex is SwiftDeviceNotConnectedException) {
                Logging.Logger.WriteError(ex.ToString());

                message = Resources._msgDeviceNotConnectedException;
            } else {
                // Connector exception types not listed above leave message unchanged.
                return false;
            }

            return true;
        }
    }
}
