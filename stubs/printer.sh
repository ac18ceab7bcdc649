#!/usr/bin/env bash
# Stand-in for the PTT-00AH label printer and its installed driver, which are not here.
# Starts CUPS when it is not running, adds the queue PTT-00AH whose jobs land as files
# (job-<id>.ps) in /var/spool/ptt-00ah, and creates the registry key of the driver's data
# (HKLM\SYSTEM\CurrentControlSet\Control\Print\Printers\PTT-00AH\PrinterDriverData),
# where DriverOs.SetDriverKey writes LANRETIASetting. Needs root.
set -euo pipefail
jobs=/var/spool/ptt-00ah
mkdir -p "$jobs"
# A CUPS backend that writes each job to the jobs folder; mode 0700 makes it run as root.
cat > /usr/lib/cups/backend/ptt <<BACKEND
#!/bin/sh
if [ \$# -eq 0 ]; then echo 'direct ptt "PTT-00AH" "PTT-00AH stand-in"'; exit 0; fi
cat \${6:-} > "$jobs/job-\$1.ps"
BACKEND
chmod 0700 /usr/lib/cups/backend/ptt
running() { lpstat -r 2>/dev/null | grep -qx "scheduler is running"; }
running || cupsd
for i in $(seq 50); do running && break; sleep 0.2; done
lpadmin -p PTT-00AH -E -v ptt:/ 2>/dev/null
csharp -e 'Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Control\Print\Printers\PTT-00AH\PrinterDriverData").Close();'
