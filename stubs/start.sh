#!/usr/bin/env bash
# Starts ZalleVio on this machine: builds it, starts the stand-in server (stubs/Server) with a copy of
# its data, points the program's settings at it, sets up the Windows stand-ins (stubs/Agent), installs
# the agent's stand-in when called with --agent, and runs the program (under Xvfb when no DISPLAY is set).
set -e
cd "$(dirname "$0")/.."
dotnet build stubs/Agent/Agent.csproj -nologo -v q && dotnet build stubs/Server/Server.csproj -nologo -v q
export MONO_IOMAP=all
agent=stubs/Agent/bin/Debug/net48/AgentStandIn.exe
run=$(mktemp -d)
cp -r stubs/Server/data "$run/data"
for name in mbstcmd.exe FRST64.exe FRST32.exe ZalleVioWebInstaller.exe DraberiaEndpointAgent.msi; do cp "$agent" "$run/$name"; done
mono stubs/Server/bin/Debug/net48/ServerStandIn.exe --data "$run/data" --downloads "$run" --installer "$run/DraberiaEndpointAgent.msi" > "$run/server.log" 2>&1 &
server=$!
trap 'kill $server' EXIT
mono "$agent" windows
[ "${1:-}" != "--agent" ] || mono "$agent" install
config=src/bin/Debug/net48/ZalleVio.exe.config
local="http://127.0.0.1:18080"
set_setting() { sed -i "s|key=\"$1\" value=\"[^\"]*\"|key=\"$1\" value=\"$2\"|" "$config"; }
set_setting CloudServer "$local"
set_setting ZendeskUrl "$local"
set_setting ZendeskToken "$(cat stubs/Server/data/ticket_token.txt)"
set_setting AnalyticsUrl "$local/collect"
set_setting FrstUrl "$local/files/"
set_setting MbstcmdUrl "$local/files/mbstcmd.exe"
set_setting WebInstallerUrl "$local/files/ZalleVioWebInstaller.exe"
set_setting VersionUrl "$local/files/spark.ver"
set_setting SmtpHost 127.0.0.1
set_setting SmtpPort 2525
set_setting SmtpSsl false
echo "Server log, mail, uploads and analytics: $run"
if [ -n "${DISPLAY:-}" ]; then mono src/bin/Debug/net48/ZalleVio.exe; else xvfb-run -a mono src/bin/Debug/net48/ZalleVio.exe; fi
