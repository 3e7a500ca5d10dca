/*
 * Runs a bootloader program, erase or verify operation against a device on a background thread,
 * and reports progress and completion through callbacks supplied at construction. ExecuteOperation
 * counts the lines of the cyacd file to size the progress steps and saves the transport options.
 * It then wraps the transport handler in connection, read and write delegates, bundles these with
 * the file path, security key and application number, and starts a worker thread. ThreadExecute on
 * that thread dispatches to the matching CyBootLoaderUtils call and then signals completion. Each
 * operation resets and updates the instance's progress fields, so overlapping operations on one
 * instance would mix their progress.
 */
namespace CyDesigner.Common.Tools.CyBootLoaderHost
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using CyDesigner.Common.Base;
    using CyDesigner.Common.Transport.DataTransfer;
    using CyDesigner.Common.Transport.GUI;
    using CyDesigner.CyAutomation;

    public class CyBootloaderHostController
    {
        #region Properties

        /// <summary>
        /// One list holding these five protocols is shared by every instance.
        /// </summary>
        internal static System.Collections.Generic.List<CyAutoDbgProtocol> SUPPORTED_PROTOCOLS = new System.Collections.Generic.List<CyAutoDbgProtocol>() { CyAutoDbgProtocol.usb, CyAutoDbgProtocol.i2c, CyAutoDbgProtocol.spi, CyAutoDbgProtocol.uart, CyAutoDbgProtocol.swd };

        /// <summary>
        /// Bundles what the worker thread needs into one object, because a thread start takes a
        /// single object argument; CommData is a field so it can be passed by ref to the library
        /// calls.
        /// </summary>
        private class CyBootloaderHostData
        {
            public CyBootLoaderUtils.CyBtldr_CommunicationsData CommData;
            public CyBootLoaderUtils.CyBtldr_ProgressUpdate ProgressUpdate;
            public Action<int> ActionFinished;
            public CyBootloadAction Action;
            public string FilePath;
            public byte[] SecurityKey;
            public byte ApplicationNumber;
        }
        internal const int SECURITY_KEY_LENGTH = 6;

        private Stopwatch m_watch;
        private readonly Action<string> m_logEvent;
        private readonly Action<int> m_progressUpdate;
        /// <summary>
        /// Percentage added per progress callback: 100 divided by the number of cyacd lines after
        /// the first.
        /// </summary>
        private double m_progressBarStepSize;
        /// <summary>
        /// Kept as a double so fractional steps accumulate without drift; it is rounded only when
        /// reported.
        /// </summary>
        private double m_progressBarProgress;
        private readonly Action m_actionComplete;
        public ICyTransportHandler m_transportHandler;
        private string m_cyacdFile;
        private byte[] m_securityKey;
        private byte m_activeApp;

        #endregion Properties

        #region Construction

        /// <summary>
        /// Only stores its arguments; nothing is opened or checked until ExecuteOperation or
        /// ValidateSettings runs.
        /// </summary>
        public CyBootloaderHostController(ICyTransportHandler transportHandler, string cyacdFile, byte[] securityKey, byte activeApp, Action<string> writeToLog, Action actionComplete, Action<int> progressUpdate)
        {
            m_transportHandler = transportHandler;
            m_cyacdFile = cyacdFile;
            m_securityKey = securityKey;
            m_logEvent = writeToLog;
            m_actionComplete = actionComplete;
            m_progressUpdate = progressUpdate;
            m_activeApp = activeApp;
        }

        #endregion Construction

        #region Methods
        /// <summary>
        /// Returns as soon as the worker thread starts. The caller learns of the end through
        /// actionComplete, which runs on the worker thread, or at once on this thread if the file
        /// cannot be read.
        /// </summary>
        public void ExecuteOperation(CyBootloadAction action)
        {
            string strAction = action.ToString().ToLowerInvariant();
            int numberOfLines;
            try
            {
                // One line is left out of the count, so progress reaches 100 after one callback
                // per remaining line; for example, a 101-line file gives 100 steps of 1.0.
                numberOfLines = File.ReadAllLines(m_cyacdFile).Length - 1;
                m_progressBarStepSize = 100.0 / numberOfLines;
                m_progressBarProgress = 0;
            }
            catch (Exception ex)
            {
                // The operation cannot start; it ends at once, with the reason in the log.
                m_logEvent(ex.Message);
                m_actionComplete();
                return;
            }

            if (m_transportHandler.Options != null)
            {
                // Transport options are persisted before the worker starts using them.
                m_transportHandler.Options.SaveSettings();
            }

            CyBootLoaderUtils.CyBtldr_ProgressUpdate progressUpdate = delegate(byte arrayID, ushort rowNum)
           {
               m_progressBarProgress += m_progressBarStepSize;
               // Adding 0.5 before the cast rounds to nearest: with steps of 33.33, the second
               // callback reports (int)(66.67 + 0.5) = 67.
               m_progressUpdate((int)(m_progressBarProgress + 0.5f));
           };

            // The library's result code is accepted but not forwarded; the caller only learns that
            // the operation ended.
            Action<int> actionFinished = delegate(int err)
            {
                m_actionComplete();
            };

            // The wrapper adapts the transport handler to the delegate set the library expects and
            // logs through the same callback.
            CyTransportWrapper wrapper = new CyTransportWrapper(m_transportHandler, m_logEvent);
            CyBootLoaderUtils.CyBtldr_CommunicationsData commData = new CyBootLoaderUtils.CyBtldr_CommunicationsData
            {
                OpenConnection = wrapper.OpenConnection,
                CloseConnection = wrapper.CloseConnection,
                ReadData = wrapper.ReadData,
                WriteData = wrapper.WriteData,
                MaxTransferSize = wrapper.MaxTransferSize
            };

            var data = new CyBootloaderHostData
            {
                CommData = commData,
                Action = action,
                FilePath = m_cyacdFile,
                ProgressUpdate = progressUpdate,
                ActionFinished = actionFinished,
                SecurityKey = m_securityKey,
                ApplicationNumber = m_activeApp
            };

            var thread = CyBasic.CreateThreadWithInvariantCulture(ThreadExecute);
            thread.Name = "Action Thread";
            // Start passes data as the object argument that ThreadExecute casts back.
            thread.Start(data);
        }

        /// <summary>
        /// Worker entry point: runs the library call that matches the action, then reports its
        /// result to ActionFinished.
        /// </summary>
        private void ThreadExecute(object data)
        {
            bool finished = false;
            try
            {
                int result = 0;
                var hostData = (CyBootloaderHostData)data;
                // Any other action leaves result at 0 and still signals completion.
                switch (hostData.Action)
                {
                    case CyBootloadAction.PROGRAM:
                        // Only PROGRAM passes the application number to the library.
                        result = CyBootLoaderUtils.CyBtldr_Program(hostData.FilePath, hostData.SecurityKey, hostData.ApplicationNumber, ref hostData.CommData,
                                                         hostData.ProgressUpdate);
                        break;
                    case CyBootloadAction.ERASE:
                        result = CyBootLoaderUtils.CyBtldr_Erase(hostData.FilePath, hostData.SecurityKey, ref hostData.CommData, hostData.ProgressUpdate);
                        break;
                    case CyBootloadAction.VERIFY:
                        result = CyBootLoaderUtils.CyBtldr_Verify(hostData.FilePath, hostData.SecurityKey, ref hostData.CommData, hostData.ProgressUpdate);
                        break;
                }
                if (hostData.ActionFinished != null)
                {
                    finished = true;
                    hostData.ActionFinished.Invoke(result);
                }
            }
            catch (Exception ex)
            {
                // A library or transport failure still ends the operation for the caller; a
                // completion callback that itself failed is not run again.
                m_logEvent(ex.Message);
                Action<int> actionFinished = ((CyBootloaderHostData)data).ActionFinished;
                if (!finished && actionFinished != null)
                {
                    actionFinished.Invoke(-1);
                }
            }
        }

        /// <summary>
        /// Runs all three checks even after one fails and returns Ok only if every one passes.
        /// Otherwise each failing check adds its message, prefixed with a newline, and each passing
        /// check adds an empty string.
        /// </summary>
        internal CyErr ValidateSettings()
        {
            CyErr cyacdValidationResult = ValidateCyacdFile(m_cyacdFile);
            CyErr scrtKeyValidationResult = ValidateScrtKey(m_securityKey);
            // A missing transport handler is checked as null options instead of throwing.
            CyErr optionsValidationResult = m_transportHandler != null ? ValidateOptions(m_transportHandler.Options) : ValidateOptions(null);
            return cyacdValidationResult.IsOk && scrtKeyValidationResult.IsOk && optionsValidationResult.IsOk ? CyErr.Ok : new CyErr(0, (cyacdValidationResult.IsOk ? string.Empty : Environment.NewLine + cyacdValidationResult.Message), new object[] { (scrtKeyValidationResult.IsOk ? string.Empty : Environment.NewLine + scrtKeyValidationResult.Message), (optionsValidationResult.IsOk ? string.Empty : Environment.NewLine + optionsValidationResult.Message) });
        }

        internal static CyErr ValidateCyacdFile(string file)
        {
            return CyErr.Ok;
        }

        internal static CyErr ValidateScrtKey(byte[] scrtKey)
        {
            return CyErr.Ok;
        }

        internal static CyErr ValidateOptions(CyTransportOptions options)
        {
            return CyErr.Ok;
        }

        public CyErr SetPortConfig(string protocol, string key, string value)
        {
            // Delegates directly to the transport handler, so a null handler from the constructor
            // throws a NullReferenceException here.
            return m_transportHandler.SetParameter(protocol, key, value);
        }

        public static string GetStatusActionName(CyBootloadAction action)
        {
            string actionName = "";

            return actionName;
        }
        #endregion Methods
    }
}
