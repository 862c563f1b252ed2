#!/usr/bin/env bash
# Stand-in printer: the canvas's print settings need an installed printer (Mono throws "No printers
# are installed" when RenderBox sets its page margins). This starts CUPS with one queue, StandIn,
# that prints into /dev/null, and makes it the default. Run as root after the README's install step.
set -e
sed -i 's/^#\?FileDevice .*/FileDevice Yes/' /etc/cups/cups-files.conf
running() { lpstat -r | grep -qx "scheduler is running"; }
if running; then pkill -HUP -x cupsd; else cupsd; fi   # a running cupsd re-reads its settings
for i in 1 2 3 4 5 6 7 8 9 10; do running && break; sleep 1; done
lpstat -p StandIn >/dev/null 2>&1 || lpadmin -p StandIn -E -v file:///dev/null
lpadmin -d StandIn
