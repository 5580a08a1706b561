#!/usr/bin/env bash
# Stand-in d'un enregistreur de données : termine le simulateur et socat lancés par demarrer.sh (pid dans bin/pids).
ici="$(cd "$(dirname "$0")" && pwd)"
[ -f "$ici/bin/pids" ] && kill $(cat "$ici/bin/pids") 2>/dev/null
rm -f "$ici/bin/pids"
