#!/bin/bash
# Stand-in for a printer (a device): Mono's System.Drawing printing and print preview go through CUPS
# (libcups), and refuse to work with no printer installed. This starts a CUPS scheduler (Debian
# cups-daemon, cups-client) with its own settings and state under /tmp/albeno-printer (outside the checkout,
# which CUPS's filter user may not be able to reach), listening only on the
# local socket /run/cups/cups.sock (where libcups looks first), with one queue "Albeno" made the default
# printer: a PostScript printer (Albeno.ppd) whose one filter copies the job (the PostScript Mono sends)
# to the queue's file device, /tmp/albeno-printer/out/Albeno.ps (the path stands in `lpstat -v Albeno`).
# Idempotent: if the scheduler already answers and has the queue, nothing is done. Run by
# stubs/SqlServer/start.sh and by the tests that print.
set -e
DIR=/tmp/albeno-printer
SOCK=/run/cups/cups.sock
command -v cupsd > /dev/null || { echo "cupsd not installed (Debian cups-daemon), no printer" >&2; exit 0; }
ready() { lpstat -h "$SOCK" -v Albeno > /dev/null 2>&1; }
running() { LC_ALL=C lpstat -h "$SOCK" -r 2> /dev/null | grep -q "scheduler is running"; }
ready && exit 0
mkdir -p "$DIR"/out /run/cups
exec 8> "$DIR/start.lock"
flock 8
ready && exit 0
if ! running; then
    mkdir -p "$DIR"/conf "$DIR"/spool "$DIR"/cache "$DIR"/state "$DIR"/tmp
    cat > "$DIR/conf/cups-files.conf" <<CONF
FileDevice Yes
ServerRoot $DIR/conf
RequestRoot $DIR/spool
CacheDir $DIR/cache
StateDir $DIR/state
TempDir $DIR/tmp
ErrorLog $DIR/error_log
AccessLog $DIR/access_log
PageLog $DIR/page_log
SystemGroup root
CONF
    cat > "$DIR/conf/cupsd.conf" <<CONF
Listen $SOCK
Browsing No
LogLevel warn
DefaultAuthType None
CONF
    cupsd -c "$DIR/conf/cupsd.conf" -s "$DIR/conf/cups-files.conf" > /dev/null 2>&1 8>&-
    for i in $(seq 1 40); do running && break; sleep 0.25; done
fi
printf '#!/bin/sh\n# CUPS filter of the printer stand-in: the job as it came.\nexec cat ${6:+"$6"}\n' > "$DIR/kopija"
chmod 755 "$DIR/kopija"
sed "s|@KOPIJA@|$DIR/kopija|" "$(dirname "$0")/Albeno.ppd" > "$DIR/Albeno.ppd"
lpadmin -h "$SOCK" -p Albeno -v "file://$DIR/out/Albeno.ps" -P "$DIR/Albeno.ppd" -E 2> /dev/null
lpadmin -h "$SOCK" -d Albeno
ready || { echo "printer stand-in did not start, see $DIR/error_log" >&2; exit 1; }
