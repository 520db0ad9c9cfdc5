#!/bin/bash
cd "$(dirname "$0")/.."
dotnet build src -o out -nologo -v q || exit 1
t=$(mktemp -d)
export MONO_REGISTRY_PATH=$t/reg XDG_CONFIG_HOME=$t/app
key=$MONO_REGISTRY_PATH/LocalMachine/software/agilent/io\ libraries/currentversion
mkdir -p "$XDG_CONFIG_HOME"
pass=0 fail=0
check() { # name, exit code, IOMon.txt
  rm -f "$XDG_CONFIG_HOME/IOMon.txt"
  mono out/Program.exe; code=$?
  got=$(cat "$XDG_CONFIG_HOME/IOMon.txt" 2>/dev/null)
  if [ "$code" = "$2" ] && [ "$got" = "$3" ]; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL $1: $code '$got'"; fi
}
check "key absent" 0 ""
mkdir -p "$key" "$t/base"
echo "<values><value name=\"BaseDir\" type=\"string\">$t/base</value></values>" > "$key/values.xml"
check "exe missing" 0 ""
touch "$t/base/IOMonitor.exe"
check "exe present" 1 "$t/base/IOMonitor.exe"
rm -rf "$t"
echo "$pass passed, $fail failed"
[ "$fail" = 0 ]
