#!/bin/bash
# Starts the stand-in servers (stubs/StandIn) on 127.0.0.1:${PORT:-8642} and ZalreTec under Mono with its
# proxy pointed at them. The settings that do so are written to ZalreTec's user settings; the program's
# own defaults stay as they are. "bash start.sh s" opens the settings editor alone.
set -e
cd "$(dirname "$0")"
port=${PORT:-8642}
[ -f ZalreTec/bin/Debug/net48/ZalreTec.exe ] && [ -f stubs/StandIn/bin/Debug/net48/StandIn.exe ] || dotnet build ZalreTec.slnx -nologo -v q
bin="$PWD/ZalreTec/bin/Debug/net48"
export MONO_IOMAP=all
mono stubs/StandIn/bin/Debug/net48/StandIn.exe "$port" "$bin/ZalreTec.exe" > standin.log 2>&1 &
trap 'kill $! 2>/dev/null' EXIT

# Mono keeps the user settings in $XDG_DATA_HOME/<company>/<exe>_Url_<sha1 of the exe's file URL>/user.config.
dir="${XDG_DATA_HOME:-$HOME/.local/share}/ZalreTec/ZalreTec.exe_Url_$(printf '%s' "file://$bin/ZalreTec.exe" | sha1sum | cut -d' ' -f1)"
config="$dir/user.config"
export settings="<setting name=\"UseSystemProxy\" serializeAs=\"String\"><value>False</value></setting>
<setting name=\"UseCustomProxy\" serializeAs=\"String\"><value>True</value></setting>
<setting name=\"ProxyAddress\" serializeAs=\"String\"><value>http://127.0.0.1:$port/</value></setting>
<setting name=\"SentrySiteRoot\" serializeAs=\"String\"><value>http://www.zalretec.example/</value></setting>"
mkdir -p "$dir"
if [ -f "$config" ] && grep -q "<ZalreTec.Properties.Settings>" "$config"; then
    perl -0pi -e 's{\s*<setting name="(UseSystemProxy|UseCustomProxy|ProxyAddress|SentrySiteRoot)".*?</setting>}{}gs' "$config"
    perl -0pi -e 's{<ZalreTec.Properties.Settings>}{$&\n$ENV{settings}}' "$config"
else
    cat > "$config" <<XML
<?xml version="1.0" encoding="utf-8"?>
<configuration>
  <configSections>
    <sectionGroup name="userSettings" type="System.Configuration.UserSettingsGroup, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089">
      <section name="ZalreTec.Properties.Settings" type="System.Configuration.ClientSettingsSection, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" requirePermission="false" />
    </sectionGroup>
  </configSections>
  <userSettings>
    <ZalreTec.Properties.Settings>
$settings
    </ZalreTec.Properties.Settings>
  </userSettings>
</configuration>
XML
fi
sleep 1
mono "$bin/ZalreTec.exe" "$@"
