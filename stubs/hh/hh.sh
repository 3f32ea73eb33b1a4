#!/bin/sh
# Stand-in for the Windows help viewer (C:\Windows\hh.exe), which this machine does not have:
# it only writes down which file it was asked to open (its first argument), one line a call, in
# hh.log in the folder it runs from.
echo "$1" >> hh.log
