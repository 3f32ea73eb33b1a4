# Sourced by test.sh: the menu manager's database, Xvfb and CUPS (../MenuManager.Tests/setup.sh),
# and Debian's PDF printer (cups-pdf, queue PDF), which writes each print to ~/PDF.
. "$(dirname "${BASH_SOURCE[0]}")/../MenuManager.Tests/setup.sh" || return 1
if [ ! -e /usr/lib/cups/backend/cups-pdf ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq printer-driver-cups-pdf >/dev/null || return 1
fi
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd || return 1
