# make test: build everything and run the tests (dates as the tests expect them: yyyy/MM/dd); make run ARGS="...": start the program against the device stand-in
PRELOAD = LD_PRELOAD=$(CURDIR)/build/nullmodem.so
PC = /tmp/sms_utility_pc
DEV = /tmp/sms_utility_dev

build/nullmodem.so: stubs/nullmodem.c
	mkdir -p build
	gcc -shared -fPIC -o $@ $< -ldl

test: build/nullmodem.so
	LC_ALL=C.UTF-8 $(PRELOAD) xvfb-run -a dotnet test tests

run: build/nullmodem.so
	dotnet build src -o build/app
	mcs -out:build/SmsDevice.exe stubs/SmsDevice.cs
	socat pty,link=$(PC),raw,echo=0 pty,link=$(DEV),raw,echo=0 & s=$$!; sleep 1; \
	$(PRELOAD) mono build/SmsDevice.exe --port $(DEV) $(ARGS) & d=$$!; sleep 1; \
	$(PRELOAD) mono build/app/SMS_Utility.exe; kill $$d $$s

.PHONY: test run
