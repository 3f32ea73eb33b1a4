#!/bin/sh
# Stand-in for the desktop launcher BraraTra.exe (the WPF launcher runs on Windows only): it only
# writes down the arguments it was started with, one line a call, in BraraTra.log in the folder it
# runs from.
echo "BraraTra.exe $*" >> BraraTra.log
