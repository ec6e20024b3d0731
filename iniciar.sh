#!/bin/sh
# Inicia el programa en Mono: el sustituto de SQL Server (stubs/), la compilación y la clave del registro
# HKCU\Control Panel\International que Windows siempre tiene y Program.Main lee.
set -e
cd "$(dirname "$0")"
stubs/sqlserver.sh start
dotnet build src/TalteTec.csproj -nologo -v q
clave="$HOME/.mono/registry/CurrentUser/control panel/international"
if [ ! -f "$clave/values.xml" ]; then
    mkdir -p "$clave"
    printf '<values>\n<value name="iFirstDayOfWeek"\ntype="string">0</value>\n</values>\n' > "$clave/values.xml"
fi
exec mono src/bin/Debug/net48/TalteTec.exe
