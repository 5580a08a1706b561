#!/bin/sh
# Install step: what an installer does on this machine, and nothing more. It registers an installation
# code (17 digits) in Mono's registry under the key that Licence reads, HKLM\SOFTWARE\Melredor\Melredor,
# with no licence key, so the program runs unregistered (Lite). An existing installation code is kept.
# Mono keeps HKLM under /etc/mono/registry, or under $MONO_REGISTRY_PATH when it is set.
set -e
dossier=$(mktemp -d)
trap 'rm -rf "$dossier"' EXIT
code=$(tr -dc 0-9 < /dev/urandom | head -c 17)
cat > "$dossier/installer.cs" <<FIN
using Microsoft.Win32;
static class Installer
{
    static void Main()
    {
        RegistryKey cle = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Melredor\Melredor");
        if (cle.GetValue("InstallKey") == null) cle.SetValue("InstallKey", "$code");
        System.Console.WriteLine("InstallKey: " + cle.GetValue("InstallKey"));
    }
}
FIN
mcs -nologo -out:"$dossier/installer.exe" "$dossier/installer.cs"
mono "$dossier/installer.exe"
