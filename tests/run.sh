#!/bin/bash
# Checks each JotCMS job through the started site on its own port.
cd "$(dirname "$0")/.." || exit 1
PORT=8190 ./start.sh > /tmp/jotcms-test.log 2>&1 &
trap 'kill $!' EXIT
U=http://127.0.0.1:8190 N=t$$$RANDOM T=$RANDOM pass=0 fail=0
for i in $(seq 120); do curl -sf $U/Default.aspx > /dev/null && break; sleep 1; done
act() { curl -s -d "Content_Name=$1" -d "Action=$2" --data-urlencode "HTMLContent=$3" $U/ContentAction.ashx; }
edit() { curl -s "$U/JotEditContent.aspx?c=$1"; }
shown() { curl -s $U/Default.aspx | grep -q "$1 $T"; }
check() { if eval "$2"; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAILED: $1"; fi; }
check "unsaved item: empty editor, no dates" 'edit $N | grep -q "\"20\"></textarea>" && edit $N | grep -q "\"Created\"></span>"'
check "no content name: empty editor" 'edit | grep -q "\"20\"></textarea>"'
act $N Save '<b>one</b>'
check "Save: draft in editor" 'edit $N | grep -q "&lt;b&gt;one&lt;/b&gt;</textarea>"'
check "Save: created, not updated" 'edit $N | grep -q "\"Created\">[0-9]" && edit $N | grep -q "\"Updated\"></span>"'
act $N Save '<b>two</b>'
check "Save again: updated" 'edit $N | grep -q "\"Updated\">[0-9]"'
check "Publish link while unpublished" 'edit $N | grep -q "\"PublishLI\""'
act $N Publish ''
check "Publish: link hidden" '! edit $N | grep -q "\"PublishLI\""'
act Welcome SaveAndPublish "first $T"; act Welcome ResetAllCache ''
check "SaveAndPublish: shown" 'shown first'
act Welcome SaveAndPublish "second $T"; act $N ResetItemCache ''
check "cached until its own reset" 'shown first'
act Welcome ResetItemCache ''
check "ResetItemCache: new content shown" 'shown second'
act Welcome SaveAndPublish "third $T"; act Welcome ResetAllCache ''
check "ResetAllCache: new content shown" 'shown third'
echo "$pass passed, $fail failed"
[ $fail = 0 ]
