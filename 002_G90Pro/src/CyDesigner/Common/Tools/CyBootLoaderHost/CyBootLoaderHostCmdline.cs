/*
 * Parses the command-line arguments, sets up a transport channel and protocol from them, and runs
 * one bootload action (program, erase or verify) on a cyacd file. The constructor starts a Windows
 * Forms message loop, and the real work begins in the form's Load handler. StartBootloadingProcess
 * runs the steps in a fixed order: parse the arguments into an action, a general option map and a
 * map of port-config pairs; acquire the channel and build m_handler; push the port configs into
 * m_handler; convert the security key; then build the controller and execute. The first failing
 * step logs its message and ends the message loop; on success the controller's completion callback
 * ends it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CyDesigner.Common.Base;
using CyDesigner.Common.Tools;
using CyDesigner.Common.Tools.CyBootLoaderHost;
using System.Text;
using System.Windows.Forms;
using CyDesigner.Common.Transport;
using CyDesigner.Common.Transport.DataTransfer;
using CyDesigner.Common.Transport.Settings;
using CyDesigner.CyAutomation;

namespace CyDesigner.Common.Tools.CyBootLoaderHost
{
  /// <summary>
  ///   Command line iterface for program, erase, and verify operations.
  /// </summary>
  public class CyBootLoaderHostCmdline
  {

    // Command Line Parameters
    private const string KEY_SET_CYACD_FILE = "-cyacd";
    private const string KEY_SET_PORT = "-setPort";
    private const string KEY_SET_PROTOCOL = "-setProtocol";
    private const string KEY_SET_SECURITY_KEY = "-setSecurityKey";
    private const string KEY_SET_PORT_CONFIG = "-setPortConfig";
    private const string KEY_SET_ACTIVE_APP = "-setActiveApp";
    private const string KEY_PROGRAM = "-program";
    private const string KEY_ERASE = "-erase";
    private const string KEY_VERIFY = "-verify";
    private const string KEY_GET_PORTS = "-getPorts";

    private static CyBootLoaderHostSettings BootLoaderHostSettings
    {
      get { return CyApp.AquireSettings<CyBootLoaderHostSettings>(); }
    }

    /// <summary>
    /// Source of the channel managers whose channels GetChannels flattens for port listing and port
    /// lookup.
    /// </summary>
    private CyTransportMgr m_hwMgr = CyDesigner.Common.Transport.CyTransportPlugin.GetAppPlugin().TransportManager;
    /// <summary>
    /// Stays null until ApplyGeneralCmdlineArgs succeeds, so ApplyPortConfigsCmdlineArgs and the
    /// controller must only be reached after that succeeds.
    /// </summary>
    private ICyTransportHandler m_handler;

    public CyBootLoaderHostCmdline(string[] args)
    {
      var form = new Form();

      // run the bootloading process on the Load event of the form
      form.Load += (sender, e) => StartBootloadingProcess(args);

      // Blocks until Application.Exit is called, so the constructor returns only after the
      // operation finishes or an error is logged.
      Application.Run(form);
      form.Dispose();
    }

    /// <summary>
    /// Each stage runs only while errCreateAndParseArgs is still OK, so only the first error's
    /// message is logged before exiting.
    /// </summary>
    private void StartBootloadingProcess(string[] args)
    {

      // Common Cyacd file, Packet Mode (I2C, UART, USB, or BLE)

      // Programming:
      // CyBootLoaderHost.exe -cyacd app.cyacd -setPort USB -setProtocol HID -program

      // Erase:
      // CyBootLoaderHost.exe -cyacd app.cyacd -setPort UART -setProtocol UART -erase

      // Verify:
      // CyBootLoaderHost.exe -cyacd app.cyacd -setPort I2C -setProtocol i2cSAL -verify

      var errCreateAndParseArgs = ParseCmdlineArgs(args, out CyBootloadAction action, out Dictionary<string, string> generalArguments, out Dictionary<string, string> portConfigs);
      if (errCreateAndParseArgs.IsOk)
      {
        errCreateAndParseArgs = ApplyGeneralCmdlineArgs(generalArguments);
      }
      if (errCreateAndParseArgs.IsOk)
      {
        // Indexing the protocol key cannot throw here: ApplyGeneralCmdlineArgs returns an error
        // when -setProtocol is absent.
        errCreateAndParseArgs = ApplyPortConfigsCmdlineArgs(portConfigs, generalArguments[KEY_SET_PROTOCOL]);
      }

      CyBootloaderHostController cyBootloaderHostController = null;
      if (errCreateAndParseArgs.IsOk)
      {
        var cyacdFile = generalArguments[KEY_SET_CYACD_FILE];
        byte[] scrtKey = null;
        if (generalArguments.ContainsKey(KEY_SET_SECURITY_KEY))
        {
          var convertSecurityKeyResult = ConvertSecurityKey(generalArguments[KEY_SET_SECURITY_KEY]);
          errCreateAndParseArgs = convertSecurityKeyResult.Error;
          if (errCreateAndParseArgs.IsOk)
          {
            scrtKey = convertSecurityKeyResult.Value;
          }
        }

        // Stays 0 when -setActiveApp is absent; if it is present, ApplyGeneralCmdlineArgs has
        // already limited it to 1 or 2.
        byte activeAppId = 0;

        if (generalArguments.ContainsKey(KEY_SET_ACTIVE_APP) &&
            !byte.TryParse(generalArguments[KEY_SET_ACTIVE_APP], out activeAppId))
        {
          activeAppId = 0;
        }

        // The completion callback ends the message loop. Progress is logged as, for example, "42%
        // complete". The controller is built before the file and key checks, but ExecuteOperation
        // runs only if every check passes.
        cyBootloaderHostController = new CyBootloaderHostController(m_handler, cyacdFile, scrtKey, activeAppId, LogEvent,
          delegate
           {
             Application.Exit();
           },
          percent => LogEvent(string.Format("{0}% complete", percent.ToString())));
        // Skipped when the key conversion above already failed, so the conversion error is the one
        // reported.
        if (errCreateAndParseArgs.IsOk)
        {
          errCreateAndParseArgs = CyBootloaderHostController.ValidateCyacdFile(cyacdFile);
        }
        if (errCreateAndParseArgs.IsOk)
        {
          errCreateAndParseArgs = CyBootloaderHostController.ValidateScrtKey(scrtKey);
        }
      }

      if (errCreateAndParseArgs.IsOk)
      {
        cyBootloaderHostController.ExecuteOperation(action);
      }
      else
      {
        LogEvent(errCreateAndParseArgs.Message);
        Application.Exit();
      }
    }

    /// <summary>
    /// Options that take values consume the following token whatever it looks like, so "-cyacd
    /// -program" stores "-program" as the file name. Tokens that match no key are skipped. For
    /// example, "-cyacd a.cyacd -setPort USB -setProtocol HID -program" yields action PROGRAM,
    /// actionCount 1 and four general entries, with -program mapped to null.
    /// </summary>
    private CyErr ParseCmdlineArgs(string[] args, out CyBootloadAction action, out Dictionary<string, string> generalArguments, out Dictionary<string, string> portConfigs)
    {
      CyErr err = CyErr.Ok;
      action = CyBootloadAction.PROGRAM;
      generalArguments = new Dictionary<string, string>();
      portConfigs = new Dictionary<string, string>();

      int actionCount = 0;

      // Parsing stops at the first missing-value error.
      for (int i = 0; i < args.Length && err.IsOk; i++)
      {
        switch (args[i])
        {
          case KEY_PROGRAM:
            action = CyBootloadAction.PROGRAM;
            ++actionCount;
            // A repeated action flag still increments actionCount, so "-program -program" fails
            // the exactly-one check below.
            AddCmdlineArgument(generalArguments, args[i], null);
            break;
          case KEY_ERASE:
            action = CyBootloadAction.ERASE;
            ++actionCount;
            AddCmdlineArgument(generalArguments, args[i], null);
            break;
          case KEY_VERIFY:
            action = CyBootloadAction.VERIFY;
            ++actionCount;
            AddCmdlineArgument(generalArguments, args[i], null);
            break;
          case KEY_GET_PORTS:
            AddCmdlineArgument(generalArguments, args[i], null);
            break;
          case KEY_SET_CYACD_FILE:
          case KEY_SET_PORT:
          case KEY_SET_PROTOCOL:
          case KEY_SET_SECURITY_KEY:
          case KEY_SET_ACTIVE_APP:
            if (i + 1 < args.Length)
            {
              AddCmdlineArgument(generalArguments, args[i], args[i + 1]);
              i++;
            }
            else
            {
              err = new CyErr("Expected more command line arguments");
            }
            break;
          case KEY_SET_PORT_CONFIG:
            // "-setPortConfig A B" stores portConfigs["A"] = "B" and skips both tokens. The config
            // name is the dictionary key, not the option itself.
            if (i + 2 < args.Length)
            {
              AddCmdlineArgument(portConfigs, args[i + 1], args[i + 2]);
              i += 2;
            }
            else
            {
              err = new CyErr("Expected more command line arguments");
            }
            break;
        }
      }

      // This check runs even after an earlier error and replaces that error's message when the
      // action count is wrong.
      if (actionCount != 1)
      {
        err = new CyErr("Expected exactly one action (-program, -erase, -verify)");
      }

      return err;
    }

    /// <summary>
    /// On an empty key or a key already present, the dictionary is left unchanged, so the first
    /// value for a key wins.
    /// </summary>
    private CyErr AddCmdlineArgument(Dictionary<string, string> dict, string key, string value)
    {
      var error = CyErr.Ok;
      if (string.IsNullOrEmpty(key))
      {
        error = new CyErr("Command line argument is null or empty");
      }
      else if (dict.ContainsKey(key))
      {
        error = new CyErr(string.Format("Command line argument {0} has already been added", key));
      }
      else
      {
        dict.Add(key, value);
      }
      return error;
    }

    /// <summary>
    /// Validates the cyacd path and active app, then finds and acquires the named channel, parses
    /// the protocol, and creates m_handler from them. -getPorts only logs the channel list and does
    /// not stop processing.
    /// </summary>
    private CyErr ApplyGeneralCmdlineArgs(Dictionary<string, string> generalArgs)
    {
      var error = CyErr.Ok;
      ICyTransportChannel channel = null;
      CyAutoDbgProtocol? protocol = null;

      if (generalArgs.ContainsKey(KEY_GET_PORTS))
      {
        var portList = new StringBuilder("List of found ports :" + Environment.NewLine);
        foreach (var chan in GetChannels())
        {
          portList.Append(chan.Name);
          portList.Append(Environment.NewLine);
        }
        LogEvent(portList.ToString());
      }

      if (generalArgs.ContainsKey(KEY_SET_CYACD_FILE))
      {
        var cyacdFile = generalArgs[KEY_SET_CYACD_FILE];
        // The extension comparison is exact and case-sensitive, so "APP.CYACD" is rejected.
        if (string.IsNullOrEmpty(cyacdFile) || Path.GetExtension(cyacdFile) != ".cyacd")
        {
          error = new CyErr("Invalid cyacd File");
        }
      }
      else
      {
        error = new CyErr("No command line argument to set cyacd file");
      }

      byte activeApp;
      // Values such as "3", "0" or "abc" fail here.
      if (generalArgs.ContainsKey(KEY_SET_ACTIVE_APP) &&
          (!byte.TryParse(generalArgs[KEY_SET_ACTIVE_APP], out activeApp) ||
          (activeApp != 1 && activeApp != 2)))
      {
        error = new CyErr(string.Format("Invalid app number: {0}. Value must be either 1 or 2.", generalArgs[KEY_SET_ACTIVE_APP]));
      }

      // Find the requested channel and acquire
      if (error.IsOk)
      {
        if (generalArgs.ContainsKey(KEY_SET_PORT))
        {
          var portName = generalArgs[KEY_SET_PORT];
          var foundChannel = false;
          // The scan does not stop at the first match, so a second channel with the same
          // case-insensitive name can be seen.
          foreach (var chan in GetChannels())
          {
            if (string.Equals(chan.Name, portName, StringComparison.InvariantCultureIgnoreCase))
            {
              if (!foundChannel)
              {
                channel = chan;
                foundChannel = true;
              }
              else
              {
                error = new CyErr(string.Format("Duplicates of channel: {0} found", portName));
              }
            }
          }

          if (foundChannel)
          {
            error = channel.AcquireChannel();
          }
          else
          {
            error = new CyErr(string.Format("Channel: {0} not found", portName));
          }
        }
        else
        {
          error = new CyErr(string.Format("No command line argument to set channel"));
        }
      }

      // Find the requested protocol
      if (error.IsOk)
      {
        if (generalArgs.ContainsKey(KEY_SET_PROTOCOL))
        {
          var protocolStr = generalArgs[KEY_SET_PROTOCOL];
          CyAutoDbgProtocol dbgProtocol;
          // This overload of Enum.TryParse is case-sensitive and also accepts numeric strings. The
          // SUPPORTED_PROTOCOLS check then rejects any value outside that list.
          if (Enum.TryParse(protocolStr, out dbgProtocol) &&
              CyBootloaderHostController.SUPPORTED_PROTOCOLS.Contains(dbgProtocol))
          {
            protocol = dbgProtocol;
          }
          else
          {
            error = new CyErr(string.Format("{0} is not a valid protocol", protocolStr));
          }
        }
        else
        {
          error = new CyErr(string.Format("No command line argument to set protocol"));
        }
      }

      // Create the handler
      if (error.IsOk)
      {
        // protocol.Value cannot be null here, because reaching this point means the protocol
        // branch set it.
        m_handler = new CyPort(channel, protocol.Value).CreateTransportHandler(
            (ICyTransportSettings)CyApp.AquireSettings<CyBootLoaderHostSettings>());

        // When the handler is an I2C handler it is replaced by a wrapper, and later SetParameter
        // calls and the controller use the wrapper.
        if (m_handler is CyI2cTransportHandler)
        {
          m_handler = new CyI2cTransportWrapper(m_handler as CyI2cTransportHandler);
        }
      }

      return error;
    }

    /// <summary>
    /// Applies the pairs in dictionary enumeration order and stops at the first failure, returning
    /// that error. An empty map returns OK.
    /// </summary>
    private CyErr ApplyPortConfigsCmdlineArgs(Dictionary<string, string> portConfigArgs, string protocol)
    {
      var error = CyErr.Ok;
      foreach (var pair in portConfigArgs)
      {
        error = m_handler.SetParameter(protocol, pair.Key, pair.Value);
        if (error.IsNotOk)
        {
          break;
        }
      }
      return error;
    }

    /// <summary>
    /// Writes the parsed number's low six bytes into arr[0..5], most significant first. For
    /// example, 258 gives arr[4] = 1 and arr[5] = 2, with every other index 0. Any bits left after
    /// six shifts, meaning a value of 2^48 or more, make the key invalid.
    /// </summary>
    private static CyRsltOrErr<byte[]> ConvertSecurityKey(string key)
    {
      var error = CyErr.Ok;
      byte[] arr = null;
      ulong v;
      var isParsedUlong = CyBasic.ParseUnsignedLongStrict(key, out v);

      if (isParsedUlong)
      {
        arr = new byte[CyBootloaderHostController.SECURITY_KEY_LENGTH];
        for (int j = 5; j >= 0; --j)
        {
          arr[j] = unchecked((byte)v);
          v >>= 8;
        }

        if (v != 0)
        {
          error = new CyErr("Invalid security key");
        }
      }
      else
      {
        error = new CyErr("Invalid security key");
      }

      if (error.IsOk)
      {
        return new CyRsltOrErr<byte[]>(arr);
      }
      return new CyRsltOrErr<byte[]>(error);
    }

    /// <summary>
    /// Builds a new list on each call by merging the channels of every channel manager.
    /// </summary>
    private List<ICyTransportChannel> GetChannels()
    {
      var chans = new List<ICyTransportChannel>();      
      foreach (var chanMgr in m_hwMgr.ChannelManagers)
      {
        foreach (ICyTransportChannel chan in chanMgr.Channels)
        {
          chans.Add(chan);
        }
      }      
      return chans;
    }
    private void LogEvent(string message)
    {
      // "hh" is a 12-hour clock with an AM/PM marker, so a line reads like "03:07:09 PM -
      // message".
      var dtStr = DateTime.Now.ToString("hh:mm:ss tt - ");
      var log = dtStr + message;
      Console.Out.WriteLine(log);
    }
  }
}
