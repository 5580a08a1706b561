#!/usr/bin/env bash
# Stand-in d'un enregistreur de données pour les essais.
# Construit Simulateur.exe (et ptyshim.so s'il manque), relie deux pseudo-terminaux (socat),
# expose l'un sous $SIMULATEUR_PORT (/dev/ttyUSB90 : listé par SerialPort.GetPortNames) et lance
# le simulateur sur l'autre. Les pid de socat et du simulateur vont dans bin/pids (arret.sh les termine).
# Sortie : la ligne à évaluer avant de lancer le programme ou les tests, ex. eval "$(demarrer.sh C50)".
# Usage : demarrer.sh [C50|KH50|C220|C320]
set -euo pipefail
ici="$(cd "$(dirname "$0")" && pwd)"
modele="${1:-C50}"
port="${SIMULATEUR_PORT:-/dev/ttyUSB90}"
bout="$ici/bin/pty_appareil"
mkdir -p "$ici/bin"
[ -f "$ici/bin/pids" ] && "$ici/arret.sh"
[ -f "$ici/bin/ptyshim.so" ] || gcc -shared -fPIC -o "$ici/bin/ptyshim.so" "$ici/ptyshim.c" -ldl
dotnet build "$ici/Simulateur.csproj" -o "$ici/bin" -nodeReuse:false -p:UseSharedCompilation=false >&2
socat pty,raw,echo=0,link="$port" pty,raw,echo=0,link="$bout" >/dev/null 2>"$ici/bin/socat.log" &
echo $! > "$ici/bin/pids"
for i in $(seq 50); do [ -e "$port" ] && [ -e "$bout" ] && break; sleep 0.1; done
mono "$ici/bin/Simulateur.exe" "$bout" "$modele" </dev/null >"$ici/bin/simulateur.log" 2>&1 &
echo $! >> "$ici/bin/pids"
sleep 1
echo "export LD_PRELOAD=$ici/bin/ptyshim.so SIMULATEUR_PORT=$port"
