# Tests the three jobs under mono-service through the event log files.
cd "$(dirname "$0")" && rm -rf out && dotnet build src/YZApplicationService -o out >/dev/null || exit 1
cd out && export MONO_EVENTLOG_TYPE=local:log
p=0 f=0 r=0
check() { for i in $(seq 50); do grep -qs "$2" log/Application/$1.log && break; sleep .2; done
    grep -qs "$2" log/Application/$1.log && [ $r = 0 ] && p=$((p+1)) || { f=$((f+1)); echo "FAIL: $2"; }; }
mono-service -l:svc.lock YZApplicationService.exe
check 1 "Service Started"
kill $(cat svc.lock)
check 2 "Service Stopped"
sed -i s/Mono.Data.Sqlite/No.Such/ YZApplicationService.exe.config
timeout 20 mono-service --debug -l:bad.lock YZApplicationService.exe >/dev/null 2>&1; r=$((!$?))
check 3 "Unable to find the requested"
echo "$p passed, $f failed"
[ $f = 0 ]
