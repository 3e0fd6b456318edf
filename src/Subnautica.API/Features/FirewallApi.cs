/*
 * Checks for, and adds, an inbound Windows Firewall rule named RuleName that allows a given
 * program, by running netsh. IsSubnauticaFirewallOk reads netsh's verbose listing. ReadRules turns
 * that listing into one dictionary per rule, and Is tests single fields.
 * SetupFirewallWithAdminPerms adds the rule in an elevated netsh process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Subnautica.API.Features
{
    /// <summary>
    /// The inbound firewall rule that lets the game's network traffic in, kept through netsh.
    /// </summary>
    public static class FirewallApi
    {
        private const string RuleName = "Subnautica Multiplayer";

        /// <summary>
        /// True when an enabled inbound allow rule of this name names the program.
        /// </summary>
        public static bool IsSubnauticaFirewallOk(string program)
        {
            string output;
            try
            {
                using (var process = Process.Start(new ProcessStartInfo("netsh", $"advfirewall firewall show rule name=\"{RuleName}\" verbose")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true,
                }))
                {
                    // Output is read to the end before WaitForExit, so a full output pipe cannot
                    // leave netsh stuck waiting on this process.
                    output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                Log.Error($"FirewallApi -> IsSubnauticaFirewallOk -> {ex.Message}");
                return false;
            }

            // Fields are compared ignoring case, and the program must equal the rule's whole path.
            // When no rule has the name, ReadRules finds no "Rule Name" line and returns an empty
            // list, so the result is false.
            return ReadRules(output).Any(rule =>
                Is(rule, "Enabled", "Yes") && Is(rule, "Direction", "In") && Is(rule, "Action", "Allow") && Is(rule, "Program", program));
        }

        public static void SetupFirewallWithAdminPerms(string program)
        {
            try
            {
                // Verb "runas" needs UseShellExecute to ask for elevation; if the prompt is
                // refused, Process.Start throws and the error is only logged.
                Process.Start(new ProcessStartInfo("netsh", $"advfirewall firewall add rule name=\"{RuleName}\" dir=in action=allow program=\"{program}\" enable=yes")
                {
                    UseShellExecute = true,
                    Verb = "runas",
                    WindowStyle = ProcessWindowStyle.Hidden,
                })?.WaitForExit();
            }
            catch (Exception ex)
            {
                Log.Error($"FirewallApi -> SetupFirewallWithAdminPerms -> {ex.Message}");
            }
        }

        /// <summary>
        /// Splits netsh's "Key: Value" lines into one dictionary per rule, each rule starting at
        /// its "Rule Name" line.
        /// </summary>
        private static List<Dictionary<string, string>> ReadRules(string output)
        {
            var rules = new List<Dictionary<string, string>>();
            foreach (string line in output.Split('\n'))
            {
                // Only the first colon separates, so a value like "C:\Games\x.exe" keeps its own
                // colon. Lines without any colon, such as dashed rulers, are skipped, and Trim
                // drops the '\r' left by splitting on '\n'.
                int separator = line.IndexOf(':');
                if (separator < 0)
                {
                    continue;
                }

                string key = line.Substring(0, separator).Trim();
                if (key == "Rule Name")
                {
                    rules.Add(new Dictionary<string, string>());
                }

                // Lines before the first "Rule Name" have no rule to go into and are dropped.
                if (rules.Count > 0)
                {
                    rules.Last()[key] = line.Substring(separator + 1).Trim();
                }
            }

            return rules;
        }

        private static bool Is(Dictionary<string, string> rule, string key, string value)
        {
            return rule.TryGetValue(key, out var ruleValue) && string.Equals(ruleValue, value, StringComparison.OrdinalIgnoreCase);
        }
    }
}
